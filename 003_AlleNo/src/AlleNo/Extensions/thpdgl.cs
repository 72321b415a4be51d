using System.Linq;

namespace AlleNo.Extensions
{
    internal static class thpdgl
    {
        internal static bool efqnts( ulong value , string key , thpdiz context )
        {
            string text = default( string );
            value %= ( ulong )thpdkw.nixbtq( 972 );
            if ( ( decimal )value < thpdkw.nixbtq( 53 ) )
            {
                // The XOR is applied only when value modulo one lookup is under another, so value
                // may or may not change before reduced is taken.
                if ( value % ( ulong )thpdkw.nixbtq( 973 ) < ( ulong )thpdkw.nixbtq( 974 ) ) value ^= ( ulong )thpdkw.nixbtq( 975 );
                ulong reduced = value % ( ulong )thpdkw.nixbtq( 976 );
                // State and step start from two different lookup helpers; outer case -146 reloads
                // exactly these to restart the machine.
                for ( int state = thpdig.yxywsi( 92 ) , step = IronXL.WorkBook.sccrqp( 76 ) ; ; )
                {
                    step ^= thpdkw.nixbtq( 996 );
                    switch ( step )
                    {
                        case -148:
                        step = -8;
                        continue;
                        case -147:
                        switch ( state )
                        {
                            case -144:
                            state = -31;
                            break;

                            case -143:
                            text = reduced.ToString( thpdkv.nixbtn( 18613 ) );
                            state = -29;
                            break;

                            case -142:
                            // The text built in case -143 plus a second nixbtn string is counted
                            // by characters. Reaching nixbtq(6) forwards; otherwise state moves to
                            // nixbtw(109).
                            if ( string.Concat( text , thpdkv.nixbtn( 18619 ) ).ToArray().Count() >= thpdkw.nixbtq( 6 ) )
                            return thpdgm.bnrrqr( value , key , context );
                            state = thpdkw.nixbtw( 109 );
                            break;
                            case -141:
                            return thpdkw.nixbtq( 0 ) != 0;
                            default:
                            step = -6;
                            continue;
                        }
                        state ^= thpdkw.nixbtq( 1101 );
                        break;
                        case -146:
                        state = thpdig.yxywsi( 92 );
                        step = IronXL.WorkBook.sccrqp( 76 );
                        continue;
                        case -145:
                        state ^= thpdkw.nixbtq( 1101 );
                        break;
                    }
                    step = thpdkw.nixbtw( 121 );
                }
            }
            return thpdgm.bnrrqr( value , key , context );
        }
    }
}
