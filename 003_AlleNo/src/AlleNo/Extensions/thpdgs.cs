using System.Linq;

namespace AlleNo.Extensions
{
    internal static class thpdgs
    {
        internal static bool gxhuvs( ulong value , string key , thpdiz context )
        {
            string text = default( string );
            value %= ( ulong )thpdkw.nixbtq( 999 );
            // nixbtq(1000) is the bound here and reappears as a modulo divisor in thpdgu.
            if ( ( decimal )value < thpdkw.nixbtq( 1000 ) )
            {
                if ( value % ( ulong )thpdkw.nixbtq( 1001 ) < ( ulong )thpdkw.nixbtq( 518 ) ) value ^= ( ulong )thpdkw.nixbtq( 1002 );
                ulong reduced = value % ( ulong )thpdkw.nixbtq( 1003 );
                for ( int state = thpdkw.nixbtq( 45 ) , step = -6 ; ; )
                {
                    step ^= thpdkw.nixbtq( 570 );
                    switch ( step )
                    {
                        // Changes only step; the next pass XORs -1 with nixbtq(570) to choose the
                        // case.
                        case -135:
                        step = -1;
                        continue;
                        case -134:
                        switch ( state )
                        {
                            case 152:
                            state = 15;
                            break;

                            case 153:
                            text = reduced.ToString( thpdkv.nixbtn( 18851 ) );
                            state = 13;
                            break;

                            case 154:
                            // Forwarding happens here when the joined string has at least
                            // nixbtq(6) characters; otherwise state is set from nixbtq(44) and
                            // masked.
                            if ( string.Concat( text , thpdkv.nixbtn( 18849 ) ).ToArray().Count() >= thpdkw.nixbtq( 6 ) )
                            return thpdgt.cxkhkc( value , key , context );
                            state = thpdkw.nixbtq( 44 );
                            break;
                            case 155:
                            return thpdkw.nixbtq( 0 ) != 0;
                            default:
                            step = -3;
                            continue;
                        }
                        state ^= thpdkw.nixbtq( 1104 );
                        break;
                        case -133:
                        state = thpdkw.nixbtq( 45 );
                        step = -6;
                        continue;
                        case -132:
                        state ^= thpdkw.nixbtq( 1104 );
                        break;
                    }
                    // The trailing step for the next pass comes from thpdko.xyhelc(99).
                    step = thpdko.xyhelc( 99 );
                }
            }
            return thpdgt.cxkhkc( value , key , context );
        }
    }
}
