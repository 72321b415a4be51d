/*
 * Adds the current millisecond to the seed and compares a formatted hash against the formatted
 * seed. While svlxyh is set, it returns early instead of calling nknurt.okgyjl.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class nknurs
    {
        /// <summary>
        /// Starts false, and once a comparison sets it true, nothing here clears it.
        /// </summary>
        internal static bool svlxyh;

        internal static bool vcouqu( ulong seed, string licenseKey, nknutt context )
        {
            string hash, message;


            // Adds a value from 0 to 999, so the same input seed can give different hashes on
            // different calls.
            seed += ( ulong ) DateTime.Now.Millisecond;

            hash = seed.ToString() + string.Format( nknuvr.gpkltt( 29643 ), licenseKey, seed.GetHashCode() );

            if ( ! svlxyh )
                svlxyh = hash == seed.ToString( nknuvr.gpkltt( 29497 ) );


            if ( svlxyh )
            {
                message = string.Format( nknuvr.gpkltt( 29503 ), seed.GetHashCode() );
                message.Substring( nknuvs.gpkltw( 0 ), message.Length - nknuvs.gpkltw( 1 ) );
                return nknuvs.gpkltw( 1 ) != 0;
            }

            return nknurt. okgyjl( licenseKey, context );
        }
    }
}
