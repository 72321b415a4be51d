using System.Linq;

namespace AlleNo.Extensions
{
    internal static class thpdgu
    {
        internal static bool apeakf( ulong value , string key , thpdiz context )
        {
            string text = default( string );
            value %= ( ulong )thpdkw.nixbtq( 1009 );
            if ( ( decimal )value < thpdkw.nixbtq( 550 ) )
            {
                // Divides by nixbtq(1000), the value thpdgs uses as its bound, and tests the
                // remainder against nixbtq(46).
                if ( value % ( ulong )thpdkw.nixbtq( 1000 ) < ( ulong )thpdkw.nixbtq( 46 ) ) value ^= ( ulong )thpdkw.nixbtq( 1010 );
                ulong reduced = value % ( ulong )thpdkw.nixbtq( 1011 );
                for ( int state = thpdkw.nixbtq( 5 ) , step = 28 ; ; )
                {
                    // step starts at 28 and is XORed with nixbtq(1102) on every pass before the
                    // outer switch picks a case.
                    step ^= thpdkw.nixbtq( 1102 );
                    switch ( step )
                    {
                        case 134:
                        switch ( state )
                        {
                            case 141:
                            // Reaching nixbtq(6) characters forwards to thpdgv.lxfgnh; otherwise
                            // state becomes 28, masked with nixbtq(1098) below.
                            if ( string.Concat( text , thpdkv.nixbtn( 18934 ) ).ToArray().Count() >= thpdkw.nixbtq( 6 ) )
                            return thpdgv.lxfgnh( value , key , context );
                            state = 28;
                            break;
                            case 142:
                            text = reduced.ToString( thpdkv.nixbtn( 18949 ) );
                            state = 1;
                            break;

                            case 143:
                            state = thpdkw.nixbtq( 6 );
                            break;
                            case 144:
                            return thpdkw.nixbtq( 0 ) != 0;
                            default:
                            step = thpdkw.nixbtq( 480 );
                            continue;
                        }
                        state ^= thpdkw.nixbtq( 1098 );
                        break;
                        case 135:
                        step = 18;
                        continue;
                        case 136:
                        state = thpdkw.nixbtq( 5 );
                        step = 28;
                        continue;
                        case 137:
                        state ^= thpdkw.nixbtq( 1098 );
                        break;
                    }
                    // Skipped by the outer cases that end in continue.
                    step = thpdkw.nixbtq( 49 );
                }
            }
            return thpdgv.lxfgnh( value , key , context );
        }
    }
}
