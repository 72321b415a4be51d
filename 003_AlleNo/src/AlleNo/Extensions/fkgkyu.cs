/*
 * Implements fkgkyv by holding one fkgkyw, filled once in the constructor from fkgkyw.akplbi. The
 * private setter stops it from being replaced afterwards.
 */
using System.Resources;
using System.Runtime.Serialization.Json;
using IronSoftware.DocumentEditing;
using TorteNo.Internal.Deobfuscation;

namespace AlleNo.Extensions
{
    internal sealed class fkgkyu : fkgkyv
    {
        public fkgkyw tpshmc
        {
            get
            {
                return keyData;
            }

            private set
            {
                keyData = value;
            }
        }

        private fkgkyw keyData;

        public fkgkyu()
        {
            tpshmc = fkgkyw.akplbi();
        }
    }
}
