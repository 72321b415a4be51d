using System.Linq;

namespace AlleNo.Extensions
{
    internal static class thpdgk
    {
        internal static bool wtpcfr( ulong value , string key , thpdiz context )
        {
            string text = default( string );
            value %= ( ulong )thpdkw.nixbtq( 968 );
            if ( ( decimal )value < thpdkw.nixbtq( 36 ) )
            {
                if ( value % ( ulong )thpdkw.nixbtq( 969 ) < ( ulong )thpdkw.nixbtq( 50 ) ) value ^= ( ulong )thpdkw.nixbtq( 970 );
                ulong reduced = value % ( ulong )thpdkw.nixbtq( 971 );
                // The starting state comes from thpdkw.nixbtw, not nixbtq; outer case 140 restores
                // this same pair of start values.
                for ( int state = thpdkw.nixbtw( 114 ) , step = 28 ; ; )
                {
                    step ^= thpdkw.nixbtq( 1101 );
                    switch ( step )
                    {
                        case 138:
                        step = thpdkw.nixbtq( 499 );
                        continue;
                        case 139:
                        switch ( state )
                        {
                            // Inner labels are negative here; every state assigned below is XORed
                            // with nixbtq(90) before it is matched again.
                            case -150:
                            text = reduced.ToString( thpdkv.nixbtn( 18587 ) );
                            state = -28;
                            break;

                            case -149:
                            if ( string.Concat( text , thpdkv.nixbtn( 18585 ) ).ToArray().Count() >= thpdkw.nixbtq( 6 ) )
                            return thpdgl.efqnts( value , key , context );
                            state = thpdkw.nixbtw( 109 );
                            break;

                            case -148:
                            state = -29;
                            break;
                            case -147:
                            // The only exit besides forwarding: the result is what comparing
                            // nixbtq(0) with zero gives, independent of value, key and context.
                            return thpdkw.nixbtq( 0 ) != 0;
                            default:
                            step = 29;
                            continue;
                        }
                        state ^= thpdkw.nixbtq( 90 );
                        break;
                        case 140:
                        state = thpdkw.nixbtw( 114 );
                        step = 28;
                        continue;
                        case 141:
                        state ^= thpdkw.nixbtq( 90 );
                        break;
                    }
                    step = thpdkw.nixbtq( 59 );
                }
            }
            // Values at or above the bound reach here without the XOR or the loop.
            return thpdgl.efqnts( value , key , context );
        }
    }
}
