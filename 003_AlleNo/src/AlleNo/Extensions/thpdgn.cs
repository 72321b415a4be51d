using System.Linq;

namespace AlleNo.Extensions
{
    internal static class thpdgn
    {
        internal static bool pgytjv( ulong value , string key , thpdiz context )
        {
            string text = default( string );
            value %= ( ulong )thpdkw.nixbtq( 981 );
            if ( ( decimal )value < thpdkw.nixbtq( 495 ) )
            {
                // The arguments 656, 517 and 982 passed to nixbtq belong to this method; changing
                // them changes which values get XORed before reduced is taken.
                if ( value % ( ulong )thpdkw.nixbtq( 656 ) < ( ulong )thpdkw.nixbtq( 517 ) ) value ^= ( ulong )thpdkw.nixbtq( 982 );
                ulong reduced = value % ( ulong )thpdkw.nixbtq( 983 );
                for ( int state = thpdig.yxywsi( 78 ) , step = 9 ; ; )
                {
                    step ^= thpdkw.nixbtq( 855 );
                    switch ( step )
                    {
                        case 152:
                        switch ( state )
                        {
                            case -148:
                            // ToArray().Count() counts the UTF-16 characters of the joined string,
                            // the same number as its Length.
                            if ( string.Concat( text , thpdkv.nixbtn( 18672 ) ).ToArray().Count() >= thpdkw.nixbtq( 6 ) )
                            return thpdgo.wcxfld( value , key , context );
                            state = -29;
                            break;
                            case -147:
                            text = reduced.ToString( thpdkv.nixbtn( 18695 ) );
                            state = -32;
                            break;

                            case -146:
                            state = -30;
                            break;
                            case -145:
                            // Returns without calling the rest of the chain.
                            return thpdkw.nixbtq( 0 ) != 0;
                            default:
                            step = 11;
                            continue;
                        }
                        state ^= thpdkw.nixbtq( 1098 );
                        break;
                        case 153:
                        state = thpdig.yxywsi( 78 );
                        step = 9;
                        continue;
                        // Outer case 154 only sets step and continues, so state is left as it was.
                        case 154:
                        step = 8;
                        continue;
                        case 155:
                        state ^= thpdkw.nixbtq( 1098 );
                        break;
                    }
                    step = thpdkw.nixbtq( 34 );
                }
            }
            return thpdgo.wcxfld( value , key , context );
        }
    }
}
