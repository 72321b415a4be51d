using System.Reflection;

namespace AlleNo.Extensions;

internal class paisfg {
    /// <summary>
    /// Read-only property for the binary store
    /// </summary>
    private readonly paisfk _binaryStore;

    /// <summary>
    /// Read-only property for the name of the host-application configuration entry
    /// </summary>
    private readonly string _appSettingsName;

    /// <summary>
    /// Read-only property for the scope in which the host-application configuration file is located
    /// (e.g., per application or per user)
    /// </summary>
    private readonly Nullable<paisfj> _origin;

    /// <summary>
    /// Default constructor for the NativeBinaryPathResolver type. 
    /// </summary>
    public paisfg() {
        _binaryStore = new paisfh();
    }

    /// <summary>
    /// Parametric constructor for the NativeBinaryPathResolver type. 
    /// </summary>
    /// <param name="appSettingsName">String representing the name of the configuration entry in the host-application configuration file.</param>
    /// <param name="origin">The application scope in which to look for the host-application configuration file</param>
    public paisfg(string appSettingsName, paisfj origin) : this() {
        _appSettingsName = appSettingsName;
        _origin = origin;
    }

    /// <summary>
    /// Method that concrete engines will use to find the native binary assets in the runtime environment.
    /// </summary>
    /// <param name="key">String representing the key in the key-value pair to be used in the search.</param>
    /// <param name="curAssembly">The Assembly of the calling engine</param>
    /// <returns>A String with the full path of the native binary.</returns>
    public string txdnso(string key, Assembly curAssembly) {
        DirectoryInfo dirInfo = new DirectoryInfo(Path.GetDirectoryName(curAssembly.Location));
        string parentLocation = dirInfo.Parent.FullName;
        var assemblyDir = dirInfo.FullName;

        string result = "";

        foreach (var file in paisfi.hyxxmv) {
            var success = TryResolveFromFile(key, parentLocation, file, out result);
            if (success == true) {
                return result;
            }
        }

        foreach (var file in paisfi.hyxxmv) {
            var success = TryResolveFromFile(key, assemblyDir, file, out result);
            if (success == true) {
                return result;
            }
        }

        return result;
    }

    private bool TryResolveFromFile(string key, string folder, string fileName, out string result) {
        result = "";
        if (File.Exists(Path.Combine(folder, fileName))) {
            result = _binaryStore.sqoiav(key, Path.Combine(folder, fileName), paisfj.kuiqtm);
        }

        return string.IsNullOrEmpty(result) == false;
    }

    private bool TryResolveFromAssembly(string key, Assembly assembly, out string result) {
        result = _binaryStore.sqoiaw(key, assembly);
        if (string.IsNullOrEmpty(result)) {
            result = txdnso(key, assembly);
        }

        return string.IsNullOrEmpty(result) == false;
    }

    private bool TryResolveFromAppSettings(string key, out string result) {
        result = "";
        if (_appSettingsName != null && _origin.HasValue) {
            result = _binaryStore.sqoiav(key, _appSettingsName, _origin.Value);
        }

        return string.IsNullOrEmpty(result) == false;
    }

    private bool TryResolveFromEnvironment(string key, out string result) {
        result = "";
        if (string.IsNullOrWhiteSpace(result)) {
            result = Environment.GetEnvironmentVariable(key);
        }

        return string.IsNullOrEmpty(result) == false;
    }
}
