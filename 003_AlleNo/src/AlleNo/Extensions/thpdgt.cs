using System.Linq;

namespace AlleNo.Extensions
{
    internal static class thpdgt
    {
        internal static bool cxkhkc( ulong value , string key , thpdiz context )
        {
            string text = default( string );
            value %= ( ulong )thpdkw.nixbtq( 1004 );
            if ( ( decimal )value < thpdkw.nixbtq( 1005 ) )
            {
                // The XOR with nixbtq(1007) happens before reduced is taken, so it also shapes the
                // number formatted in case -136.
                if ( value % ( ulong )thpdkw.nixbtq( 56 ) < ( ulong )thpdkw.nixbtq( 1006 ) ) value ^= ( ulong )thpdkw.nixbtq( 1007 );
                ulong reduced = value % ( ulong )thpdkw.nixbtq( 1008 );
                // Outer case -140 restores this exact start pair, jqqmee(145) and -1.
                for ( int state = thpcxc.jqqmee( 145 ) , step = -1 ; ; )
                {
                    step ^= thpdkw.nixbtq( 447 );
                    switch ( step )
                    {
                        case -141:
                        switch ( state )
                        {
                            case -137:
                            if ( string.Concat( text , thpdkv.nixbtn( 18889 ) ).ToArray().Count() >= thpdkw.nixbtq( 6 ) )
                            return thpdgu.apeakf( value , key , context );
                            state = -20;
                            break;
                            case -136:
                            text = reduced.ToString( thpdkv.nixbtn( 18908 ) );
                            state = -31;
                            break;

                            case -135:
                            // The next state comes from jqqmee(148) and is then XORed with
                            // nixbtq(656) like the other inner results.
                            state = thpcxc.jqqmee( 148 );
                            break;
                            case -134:
                            return thpdkw.nixbtq( 0 ) != 0;
                            default:
                            step = thpdig.yxywsi( 77 );
                            continue;
                        }
                        state ^= thpdkw.nixbtq( 656 );
                        break;
                        case -140:
                        state = thpcxc.jqqmee( 145 );
                        step = -1;
                        continue;
                        case -139:
                        step = -4;
                        continue;
                        case -138:
                        state ^= thpdkw.nixbtq( 656 );
                        break;
                    }
                    step = IronXL.WorkBook.sccrqp( 74 );
                }
            }
            // Values outside the bound reach thpdgu.apeakf here having passed only through the
            // modulo.
            return thpdgu.apeakf( value , key , context );
        }
    }
}
