using System.Linq;

namespace AlleNo.Extensions
{
    internal static class thpdgo
    {
        internal static bool wcxfld( ulong value , string key , thpdiz context )
        {
            string text = default( string );
            value %= ( ulong )thpdkw.nixbtq( 984 );
            // The bound comes from nixbtq(401); only values below it go through the XOR test and
            // the loop.
            if ( ( decimal )value < thpdkw.nixbtq( 401 ) )
            {
                if ( value % ( ulong )thpdkw.nixbtq( 48 ) < ( ulong )thpdkw.nixbtq( 399 ) ) value ^= ( ulong )thpdkw.nixbtq( 985 );
                ulong reduced = value % ( ulong )thpdkw.nixbtq( 986 );
                // thpdia.bevgxv(129) starts state, and outer case 145 resets to it together with
                // step nixbtq(59).
                for ( int state = thpdia.bevgxv( 129 ) , step = thpdkw.nixbtq( 59 ) ; ; )
                {
                    step ^= thpdkw.nixbtq( 95 );
                    switch ( step )
                    {
                        case 145:
                        state = thpdia.bevgxv( 129 );
                        step = thpdkw.nixbtq( 59 );
                        continue;

                        case 146:
                        step = 28;
                        continue;
                        case 147:
                        switch ( state )
                        {
                            case -135:
                            if ( string.Concat( text , thpdkv.nixbtn( 18706 ) ).ToArray().Count() >= thpdkw.nixbtq( 6 ) )
                            return thpdgp.csdrgu( value , key , context );
                            state = -18;
                            break;
                            case -134:
                            state = -24;
                            break;

                            // Sets text from reduced and moves state to another bevgxv result,
                            // which is XORed before the next dispatch.
                            case -133:
                            text = reduced.ToString( thpdkv.nixbtn( 18721 ) );
                            state = thpdia.bevgxv( 119 );
                            break;
                            case -132:
                            return thpdkw.nixbtq( 0 ) != 0;
                            default:
                            step = 31;
                            continue;
                        }
                        state ^= thpdkw.nixbtq( 855 );
                        break;
                        case 148:
                        state ^= thpdkw.nixbtq( 855 );
                        break;
                    }
                    // Skipped by every case that ends in continue.
                    step = thpdkw.nixbtq( 480 );
                }
            }
            return thpdgp.csdrgu( value , key , context );
        }
    }
}
