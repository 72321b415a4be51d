using System.Linq;

namespace AlleNo.Extensions
{
    internal static class thpdgq
    {
        internal static bool msxrmh( ulong value , string key , thpdiz context )
        {
            string text = default( string );
            value %= ( ulong )thpdkw.nixbtq( 991 );
            if ( ( decimal )value < thpdkw.nixbtq( 992 ) )
            {
                // value only changes here when its remainder by one lookup is under another; the
                // changed value then feeds reduced.
                if ( value % ( ulong )thpdkw.nixbtq( 974 ) < ( ulong )thpdkw.nixbtq( 584 ) ) value ^= ( ulong )thpdkw.nixbtq( 993 );
                ulong reduced = value % ( ulong )thpdkw.nixbtq( 994 );
                for ( int state = thpdko.xyhelc( 111 ) , step = thpdig.yxywsi( 91 ) ; ; )
                {
                    step ^= thpdkw.nixbtq( 570 );
                    switch ( step )
                    {
                        // Resets both state and step to their starting lookups, restarting the
                        // machine.
                        case -147:
                        state = thpdko.xyhelc( 111 );
                        step = thpdig.yxywsi( 91 );
                        continue;

                        case -146:
                        step = -24;
                        continue;
                        case -145:
                        switch ( state )
                        {
                            case -146:
                            state = thpdia.bevgxv( 118 );
                            break;

                            case -145:
                            // text is whatever case -144 formatted, or null if it has not run;
                            // either way the joined length is compared to nixbtq(6).
                            if ( string.Concat( text , thpdkv.nixbtn( 18770 ) ).ToArray().Count() >= thpdkw.nixbtq( 6 ) )
                            return thpdgr.tbayfm( value , key , context );
                            state = -7;
                            break;
                            case -144:
                            text = reduced.ToString( thpdkv.nixbtn( 18784 ) );
                            state = -25;
                            break;
                            case -143:
                            return thpdkw.nixbtq( 0 ) != 0;
                            default:
                            step = -21;
                            continue;
                        }
                        state ^= thpdkw.nixbtq( 1096 );
                        break;
                        case -144:
                        state ^= thpdkw.nixbtq( 1096 );
                        break;
                    }
                    // The default step for the next pass comes from thpdia.bevgxv(129).
                    step = thpdia.bevgxv( 129 );
                }
            }
            return thpdgr.tbayfm( value , key , context );
        }
    }
}
