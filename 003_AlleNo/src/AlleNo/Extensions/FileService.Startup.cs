/*
 * Builds a configuration object for a host type. It creates the host, wraps it twice and registers
 * it with a new root. The host then resolves the config path and, for a location, its config path.
 * Argument checks follow, then the record is fetched and, for a location, wrapped before xuemoe is
 * called on it.
 */
using System;

namespace AlleNo.Extensions
{
    sealed partial class ConfigurationFile
    {
        internal ConfigurationFile(string locationSubPath, Type hostType, params object[] hostInitParams)
        {
            this.hostType = hostType;
            initParams = hostInitParams;

            var host = (pymqpu)pymqos.CreateInstance(hostType);
            var updateHost = new pymqou(host);
            pymqpu configHost = new pymqlb(updateHost);
            var configRoot = new pymqqe(this, updateHost);
            ((pymqpx)configRoot).gbmxyd(configHost, true);

            string configPath;
            string locationConfigPath;
            // The host may rewrite locationSubPath through the ref argument; the checks below use
            // the rewritten value.
            configHost.utsfsn(ref locationSubPath, out configPath, out locationConfigPath, configRoot, hostInitParams);

            // A location sub-path is refused when the host's whsfca flag is false.
            if (!string.IsNullOrEmpty(locationSubPath) && !configHost.whsfca)
                throw pymqkq.qujwci(pymsgz.mckicg(876660));
            // The sub-path and the location config path must both be empty or both be set. For
            // example, sub-path "x" with an empty config path throws.
            if (string.IsNullOrEmpty(locationSubPath) != string.IsNullOrEmpty(locationConfigPath))
                throw pymqkq.qujwci(pymsgz.mckicg(876660));

            configRecord = (pymqls)configRoot.gbmxyh(configPath);
            // For a location, the record fetched for configPath becomes the parent of the new
            // location record.
            if (!string.IsNullOrEmpty(locationSubPath))
                configRecord = pymqls.Create(configRoot, configRecord, locationConfigPath, locationSubPath);
            configRecord.xuemoe();
        }

        /// <summary>
        /// Creates a new object rather than reusing this one's record, repeating host creation with
        /// the stored type and parameters.
        /// </summary>
        internal ConfigurationFile OpenLocationConfiguration(string locationSubPath) => new ConfigurationFile(locationSubPath, hostType, initParams);
    }
}
