using System.Linq;

namespace AlleNo.Extensions
{
    internal static class thpdgm
    {
        internal static bool bnrrqr( ulong value , string key , thpdiz context )
        {
            string text = default( string );
            // Values already below the divisor pass unchanged; for example, a divisor of 8 maps 13
            // to 5 and leaves 5 as 5.
            value %= ( ulong )thpdkw.nixbtq( 977 );
            if ( ( decimal )value < thpdkw.nixbtq( 978 ) )
            {
                if ( value % ( ulong )thpdkw.nixbtq( 481 ) < ( ulong )thpdkw.nixbtq( 34 ) ) value ^= ( ulong )thpdkw.nixbtq( 979 );
                ulong reduced = value % ( ulong )thpdkw.nixbtq( 980 );
                for ( int state = thpdkw.nixbtq( 124 ) , step = IronXL.WorkBook.sccrqp( 83 ) ; ; )
                {
                    step ^= thpdkw.nixbtq( 1100 );
                    switch ( step )
                    {
                        case -143:
                        state = thpdkw.nixbtq( 124 );
                        step = IronXL.WorkBook.sccrqp( 83 );
                        continue;

                        case -142:
                        step = -11;
                        continue;
                        case -141:
                        switch ( state )
                        {
                            case 147:
                            state = 30;
                            break;

                            case 148:
                            // Within one call text is null until case 149 runs; Concat treats that
                            // null as empty, so the count does not throw here.
                            if ( string.Concat( text , thpdkv.nixbtn( 18646 ) ).ToArray().Count() >= thpdkw.nixbtq( 6 ) )
                            return thpdgn.pgytjv( value , key , context );
                            state = 27;
                            break;
                            case 149:
                            text = reduced.ToString( thpdkv.nixbtn( 18661 ) );
                            state = 25;
                            break;
                            case 150:
                            return thpdkw.nixbtq( 0 ) != 0;
                            default:
                            step = -10;
                            continue;
                        }
                        state ^= thpdkw.nixbtq( 1099 );
                        break;
                        case -140:
                        state ^= thpdkw.nixbtq( 1099 );
                        break;
                    }
                    // The step for the next pass comes from thpcxj.cvnqhs, a different helper from
                    // the one giving the masks.
                    step = thpcxj.cvnqhs( 107 );
                }
            }
            // Same target as the in-loop forward, so both paths return what thpdgn gives.
            return thpdgn.pgytjv( value , key , context );
        }
    }
}
