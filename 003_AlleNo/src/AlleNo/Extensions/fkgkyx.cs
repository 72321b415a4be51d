/*
 * Implements fkgkyv by loading its fkgkyw from configuration when constructed. The constructor
 * builds a locator from a fixed source, then adds the current assembly and, when an environment
 * variable is set, a path built from its value. It then deserialises one named entry into fkgkyw,
 * and construction succeeds only when that entry yields both dictionaries.
 */
using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization.Json;
using IronSoftware.DocumentEditing;
using IronSoftware.Exceptions;
using TorteNo.Internal.Deobfuscation;

namespace AlleNo.Extensions
{
    internal sealed class fkgkyx : fkgkyv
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

        public fkgkyx()
        {
            MemoryStream stream = new MemoryStream(TorteNo.Properties.Resources.Configs);

            try
            {
                // Each fkglxp and fkglya call takes the locator built so far and returns the
                // extended one, which replaces it.
                fkglvo locator = fkglwy.mxacew(fkglxp.gsmqfq(new fkglwl(), fkgozf.fmodpk(496218), fkgozg.fmodpn(0) != 0, fkgozg.fmodpn(0) != 0));
                Assembly currentAssembly = Assembly.GetAssembly(typeof(fkgkyx));
                if (currentAssembly != null)
                {
                    locator = fkglya.mgxsqi(locator, currentAssembly, fkgozg.fmodpn(0) != 0);
                }

                // The first variable wins; the second is read only when the first is absent.
                string currentDirectory = Environment.GetEnvironmentVariable(fkgozf.fmodpk(496237)) ?? Environment.GetEnvironmentVariable(fkgozf.fmodpk(496001));
                if (!string.IsNullOrEmpty(currentDirectory))
                {
                    locator = fkglxp.gsmqfq(locator, fkgozf.fmodpk(496022) + currentDirectory + fkgozf.fmodpk(496037), fkgozg.fmodpn(0) != 0, fkgozg.fmodpn(0) != 0);
                }

                fkglvq locatorInfo = locator.wwfajd();
                tpshmc = fkglwc.xhcoon<fkgkyw>(locatorInfo.txxhcn(fkgozf.fmodpk(496043)));
                // A missing entry or a null dictionary fails with a LicensingException. Locator
                // errors are not caught and propagate out of the constructor.
                if (tpshmc != null && tpshmc.udaevo != null && tpshmc.udaevn != null)
                {
                    return;
                }

                throw new LicensingException(fkgozf.fmodpk(496062));
            }
            finally
            {
                stream?.Dispose();
            }
        }
    }
}
