/*
 * Passes a value, key and thpdiz context down a chain of look-alike methods. tijabd reduces the
 * value and may run a small state machine driven by thpdkw.nixbtq results. It then either returns
 * a looked-up bool or hands the value on to thpdgi.vrgdys.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class thpdgh
    {
        internal static bool tijabd( ulong value , string key , thpdiz context )
        {
            string text = default( string );
            // The modulo keeps value below the looked-up divisor; a zero divisor would throw
            // DivideByZeroException.
            value %= ( ulong )thpdkw.nixbtq( 957 );
            // Decimal holds every ulong exactly, so comparing with the int bound cannot overflow;
            // values not below it skip straight to the call at the end.
            if ( ( decimal )value < thpdkw.nixbtq( 527 ) )
            {
                if ( value % ( ulong )thpdkw.nixbtq( 501 ) < ( ulong )thpdkw.nixbtq( 570 ) ) value ^= ( ulong )thpdkw.nixbtq( 958 );
                ulong reduced = value % ( ulong )thpdkw.nixbtq( 959 );
                // The loop has no condition and ends only at a return. Each pass XORs step with a
                // mask; cases that continue pick the next step themselves, and the others fall
                // through to the trailing assignment.
                for ( int state = thpdkw.nixbtq( 7 ) , step = 2 ; ; )
                {
                    step ^= thpdkw.nixbtq( 1101 );
                    switch ( step )
                    {
                        case 144:
                        step = 1;
                        continue;
                        case 145:
                        switch ( state )
                        {
                            case 143:
                            text = reduced.ToString( thpdkv.nixbtn( 18790 ) );
                            state = thpdkw.nixbtq( 59 );
                            break;

                            case 144:
                            state = 27;
                            break;

                            case 145:
                            if ( string.Concat( text , thpdkv.nixbtn( 18788 ) ).ToArray().Count() >= thpdkw.nixbtq( 6 ) )
                            return thpdgi.vrgdys( value , key , context );
                            state = 25;
                            break;
                            case 146:
                            return thpdkw.nixbtq( 0 ) != 0;
                            default:
                            step = thpdkw.nixbtq( 6 );
                            continue;
                        }
                        state ^= thpdkw.nixbtq( 1097 );
                        break;
                        case 146:
                        state = thpdkw.nixbtq( 7 );
                        step = 2;
                        continue;
                        case 147:
                        state ^= thpdkw.nixbtq( 1097 );
                        break;
                    }
                    step = thpdkw.nixbtq( 0 );
                }
            }
            return thpdgi.vrgdys( value , key , context );
        }
    }
}
