/*
 * Holds shared fkgjme instances, each built once from fkgozg.fmodpn with a fixed integer, plus a
 * helper that turns a failing fkgjme into a thrown exception.
 */
namespace AlleNo.Extensions
{
    sealed class fkgjmf
    {
        /// <summary>
        /// The codes passed to fmodpn jump from 0 to 5 and are not in ascending order.
        /// </summary>
        public static fkgjme ooelci = new fkgjme ( fkgozg.fmodpn ( 0 ) );

        public static fkgjme ooelcj = new fkgjme ( fkgozg.fmodpn ( 5 ) );
        public static fkgjme ooelck = new fkgjme ( fkgozg.fmodpn ( 6 ) );
        public static fkgjme ooelcl = new fkgjme ( fkgozg.fmodpn ( 7 ) );
        public static fkgjme ooelcm = new fkgjme ( fkgozg.fmodpn ( 8 ) );
        public static fkgjme ooelcn = new fkgjme ( fkgozg.fmodpn ( 9 ) );
        public static fkgjme ooelco = new fkgjme ( fkgozg.fmodpn ( 26 ) );
        public static fkgjme ooelcp = new fkgjme ( fkgozg.fmodpn ( 22 ) );
        public static fkgjme ooelcq = new fkgjme ( fkgozg.fmodpn ( 32 ) );
        public static fkgjme ooelcr = new fkgjme ( fkgozg.fmodpn ( 21 ) );

        public static void qjaodf ( fkgjme result )
        {
            // When qmracb returns false, the exception built by qmracc with a null argument is
            // thrown; otherwise the call returns with no effect.
            if ( !result.qmracb() )
            {
                throw result.qmracc ( null );
            }
        }
    }
}
