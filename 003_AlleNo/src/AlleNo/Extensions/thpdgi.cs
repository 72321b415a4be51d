using System.Linq;

namespace AlleNo.Extensions
{
    internal static class thpdgi
    {
        internal static bool vrgdys( ulong value , string key , thpdiz context )
        {
            string text = default( string );
            value %= ( ulong )thpdkw.nixbtq( 960 );
            if ( ( decimal )value < thpdkw.nixbtq( 961 ) )
            {
                // Only values whose remainder falls under the second looked-up number are XORed;
                // the change carries into reduced and into what later methods receive.
                if ( value % ( ulong )thpdkw.nixbtq( 490 ) < ( ulong )thpdkw.nixbtq( 119 ) ) value ^= ( ulong )thpdkw.nixbtq( 962 );
                ulong reduced = value % ( ulong )thpdkw.nixbtq( 963 );
                for ( int state = thpdkw.nixbtq( 1064 ) , step = -30 ; ; )
                {
                    step ^= thpdkw.nixbtq( 1098 );
                    switch ( step )
                    {
                        case -149:
                        state = thpdkw.nixbtq( 1064 );
                        step = -30;
                        continue;

                        case -148:
                        step = -32;
                        continue;
                        case -147:
                        switch ( state )
                        {
                            case 147:
                            text = reduced.ToString( thpdkv.nixbtn( 18526 ) );
                            state = 26;
                            break;

                            case 148:
                            state = 27;
                            break;

                            case 149:
                            // String.Concat turns a null text into an empty string, so this length
                            // test does not throw even if the formatting case has not run first.
                            if ( string.Concat( text , thpdkv.nixbtn( 18524 ) ).ToArray().Count() >= thpdkw.nixbtq( 6 ) )
                            return thpdgj.ueaceo( value , key , context );
                            state = thpdkw.nixbtq( 1036 );
                            break;
                            case 150:
                            return thpdkw.nixbtq( 0 ) != 0;
                            default:
                            step = -25;
                            continue;
                        }
                        state ^= thpdkw.nixbtq( 90 );
                        break;
                        case -146:
                        state ^= thpdkw.nixbtq( 90 );
                        break;
                    }
                    // The trailing step comes from thpdig.yxywsi rather than thpdkw, and is XORed
                    // again at the top of the next pass.
                    step = thpdig.yxywsi( 78 );
                }
            }
            return thpdgj.ueaceo( value , key , context );
        }
    }
}
