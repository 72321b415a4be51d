using System.Linq;

namespace AlleNo.Extensions
{
    internal static class thpdgj
    {
        internal static bool ueaceo( ulong value , string key , thpdiz context )
        {
            string text = default( string );
            value %= ( ulong )thpdkw.nixbtq( 964 );
            if ( ( decimal )value < thpdkw.nixbtq( 965 ) )
            {
                if ( value % ( ulong )thpdkw.nixbtq( 823 ) < ( ulong )thpdkw.nixbtq( 762 ) ) value ^= ( ulong )thpdkw.nixbtq( 966 );
                // reduced is used only as the number formatted into text; value itself, not
                // reduced, is what gets forwarded.
                ulong reduced = value % ( ulong )thpdkw.nixbtq( 967 );
                for ( int state = thpdkw.nixbtq( 46 ) , step = 7 ; ; )
                {
                    step ^= thpdkw.nixbtq( 656 );
                    switch ( step )
                    {
                        case 142:
                        step = thpdkw.nixbtq( 124 );
                        continue;
                        case 143:
                        switch ( state )
                        {
                            case 152:
                            state = thpdkw.nixbtq( 48 );
                            break;

                            case 153:
                            if ( string.Concat( text , thpdkv.nixbtn( 18553 ) ).ToArray().Count() >= thpdkw.nixbtq( 6 ) )
                            return thpdgk.wtpcfr( value , key , context );
                            state = 17;
                            break;
                            case 154:
                            // Formats reduced with a format string from thpdkv.nixbtn; the inner
                            // case order here differs from the other methods, so labels cannot be
                            // matched by position.
                            text = reduced.ToString( thpdkv.nixbtn( 18572 ) );
                            state = 19;
                            break;
                            case 155:
                            return thpdkw.nixbtq( 0 ) != 0;
                            default:
                            step = 6;
                            continue;
                        }
                        // Every inner case that breaks has its new state XORed with the same mask,
                        // as outer case 145 does below.
                        state ^= thpdkw.nixbtq( 780 );
                        break;
                        case 144:
                        state = thpdkw.nixbtq( 46 );
                        step = 7;
                        continue;
                        case 145:
                        state ^= thpdkw.nixbtq( 780 );
                        break;
                    }
                    step = thpdkw.nixbtq( 1036 );
                }
            }
            return thpdgk.wtpcfr( value , key , context );
        }
    }
}
