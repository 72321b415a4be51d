/*
 * Reduces the seed using lookups from nknuvs and nknuvr, may return early after a length test, and
 * otherwise passes seed, key and context to nknurr.bjykmg.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknurq
    {
        internal static bool dbypvk( ulong seed, string licenseKey, nknutt context )
        {
            string text;


            // Every later test uses this reduced seed, and the reduced (possibly XORed) value is
            // the one forwarded to nknurr.
            seed %= ( ulong ) nknuvs.gpkltw( 1041 );

            if ( ( decimal ) seed < nknuvs.gpkltw( 500 ) )
            {
                if ( seed % ( ulong ) nknuvs.gpkltw( 1042 ) < ( ulong ) nknuvs.gpkltw( 1021 ) )
                    seed ^= ( ulong ) nknuvs.gpkltw( 1043 );

                text = ( seed % ( ulong ) nknuvs.gpkltw( 1044 ) ).ToString( nknuvr.gpkltt( 29666 ) );

                if ( ( text + nknuvr.gpkltt( 29664 ) ).ToArray().Count() < nknuvs.gpkltw( 6 ) )
                    return nknuvs.gpkltw( 0 ) != 0;
            }

            return nknurr. bjykmg( seed, licenseKey, context );
        }
    }
}
