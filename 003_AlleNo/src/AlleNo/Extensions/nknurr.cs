/*
 * Follows the same pattern as nknurq with other lookup indexes, then forwards the further-reduced
 * seed, key and context to nknurs.vcouqu.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknurr
    {
        internal static bool bjykmg( ulong seed, string licenseKey, nknutt context )
        {
            string text;


            seed %= ( ulong ) nknuvs.gpkltw( 1045 );

            if ( ( decimal ) seed < nknuvs.gpkltw( 1046 ) )
            {
                // The XOR applies only when the remainder falls below the looked-up bound, and the
                // altered seed is what the later steps use.
                if ( seed % ( ulong ) nknuvs.gpkltw( 755 ) < ( ulong ) nknuvs.gpkltw( 1047 ) )
                    seed ^= ( ulong ) nknuvs.gpkltw( 1048 );

                text = ( seed % ( ulong ) nknuvs.gpkltw( 1049 ) ).ToString( nknuvr.gpkltt( 29654 ) );

                if ( ( text + nknuvr.gpkltt( 29652 ) ).ToArray().Count() < nknuvs.gpkltw( 6 ) )
                    return nknuvs.gpkltw( 0 ) != 0;
            }

            return nknurs. vcouqu( seed, licenseKey, context );
        }
    }
}
