using System.Linq;

namespace AlleNo.Extensions
{
    internal static class thpdgp
    {
        internal static bool csdrgu( ulong value , string key , thpdiz context )
        {
            string text = default( string );
            value %= ( ulong )thpdkw.nixbtq( 987 );
            // This bound reuses nixbtq(501), the same argument thpdgh uses as a modulo divisor.
            if ( ( decimal )value < thpdkw.nixbtq( 501 ) )
            {
                if ( value % ( ulong )thpdkw.nixbtq( 988 ) < ( ulong )thpdkw.nixbtq( 32 ) ) value ^= ( ulong )thpdkw.nixbtq( 989 );
                // reduced is fixed before the loop, so every pass formats the same number.
                ulong reduced = value % ( ulong )thpdkw.nixbtq( 990 );
                for ( int state = IronXL.WorkBook.sccrqp( 83 ) , step = 4 ; ; )
                {
                    step ^= thpdkw.nixbtq( 855 );
                    switch ( step )
                    {
                        case 147:
                        step = 1;
                        continue;

                        case 148:
                        state = IronXL.WorkBook.sccrqp( 83 );
                        step = 4;
                        continue;
                        case 149:
                        switch ( state )
                        {
                            case -136:
                            // A long enough joined string forwards at once; otherwise state
                            // becomes -14 and is XORed with nixbtq(447) before the next inner
                            // dispatch.
                            if ( string.Concat( text , thpdkv.nixbtn( 18732 ) ).ToArray().Count() >= thpdkw.nixbtq( 6 ) )
                            return thpdgq.msxrmh( value , key , context );
                            state = -14;
                            break;
                            case -135:
                            state = thpdig.yxywsi( 94 );
                            break;

                            case -134:
                            text = reduced.ToString( thpdkv.nixbtn( 18753 ) );
                            state = -15;
                            break;
                            case -133:
                            return thpdkw.nixbtq( 0 ) != 0;
                            default:
                            step = 6;
                            continue;
                        }
                        state ^= thpdkw.nixbtq( 447 );
                        break;
                        case 150:
                        state ^= thpdkw.nixbtq( 447 );
                        break;
                    }
                    // The trailing step shares nixbtq(32) with the XOR test above, and is XORed
                    // again on the next pass.
                    step = thpdkw.nixbtq( 32 );
                }
            }
            return thpdgq.msxrmh( value , key , context );
        }
    }
}
