using System.Linq;

namespace AlleNo.Extensions
{
    internal static class thpdgr
    {
        internal static bool tbayfm( ulong value , string key , thpdiz context )
        {
            string text = default( string );
            value %= ( ulong )thpdkw.nixbtq( 995 );
            // Converting to decimal lets the full ulong range compare exactly against the int
            // bound.
            if ( ( decimal )value < thpdkw.nixbtq( 480 ) )
            {
                if ( value % ( ulong )thpdkw.nixbtq( 506 ) < ( ulong )thpdkw.nixbtq( 996 ) ) value ^= ( ulong )thpdkw.nixbtq( 997 );
                ulong reduced = value % ( ulong )thpdkw.nixbtq( 998 );
                for ( int state = thpdkw.nixbtq( 48 ) , step = -28 ; ; )
                {
                    step ^= thpdkw.nixbtq( 481 );
                    switch ( step )
                    {
                        case -143:
                        state = thpdkw.nixbtq( 48 );
                        step = -28;
                        continue;

                        case -142:
                        switch ( state )
                        {
                            case 136:
                            state = thpdkw.nixbtq( 46 );
                            break;

                            case 137:
                            if ( string.Concat( text , thpdkv.nixbtn( 18811 ) ).ToArray().Count() >= thpdkw.nixbtq( 6 ) )
                            return thpdgs.gxhuvs( value , key , context );
                            state = 19;
                            break;
                            case 138:
                            // The format string comes from thpdkv.nixbtn(18825); the suffix joined
                            // in case 137 comes from a different argument.
                            text = reduced.ToString( thpdkv.nixbtn( 18825 ) );
                            state = 17;
                            break;
                            case 139:
                            return thpdkw.nixbtq( 0 ) != 0;
                            default:
                            step = -31;
                            continue;
                        }
                        // Breaking inner cases all share this XOR with nixbtq(762), as does outer
                        // case -140.
                        state ^= thpdkw.nixbtq( 762 );
                        break;
                        case -141:
                        // This outer case sets step from thpdig.yxywsi(86) and skips both the
                        // state XOR and the trailing step assignment.
                        step = thpdig.yxywsi( 86 );
                        continue;
                        case -140:
                        state ^= thpdkw.nixbtq( 762 );
                        break;
                    }
                    step = thpdkw.nixbtw( 109 );
                }
            }
            return thpdgs.gxhuvs( value , key , context );
        }
    }
}
