/*
 * Lazily builds two NuGetDeployment candidates for one destination folder, sharing version,
 * architecture and format. The first is for the package at the stored URL. The second is a
 * fallback whose name appends a looked-up string and the OS type from paisdo.mfgbrl. Each
 * candidate is logged before it is yielded.
 */
using IronSoftware;
using IronSoftware.Deployment;
using System.Reflection;

namespace AlleNo.Extensions;

internal class paisfd : paisfb {
    private readonly string _url;
    private readonly string _version;
    private readonly string _architecture;
    private readonly string _informat;

    public paisfd(string url, string version, string architecture, string informat) => (_url, _version, _architecture, _informat) = (url, version, architecture, informat);

    public IEnumerable<paisez> uiamic(string destinationFolder, Assembly targetAssembly) {
        // Because uiamic is an iterator, this check runs only when enumeration starts, not when
        // the method is called.
        if (string.IsNullOrWhiteSpace(destinationFolder)) {
            throw new ArgumentException(paisfl.wxhjsy(634), paisfl.wxhjsy(942));
        }
        string osType = paisdo.mfgbrl();
        Logger.Log(paisfl.wxhjsy(951) + _url, ConsoleColor.DarkYellow);
        yield return new NuGetDeployment(destinationFolder, _url, _version, _architecture, _informat);

        //Backup: Deploy native asset for given OS only
        Logger.Log(paisfl.wxhjsy(951) + _url + paisfl.wxhjsy(992) + osType, ConsoleColor.DarkYellow);
        yield return new NuGetDeployment(destinationFolder, _url + paisfl.wxhjsy(992) + osType, _version, _architecture, _informat);
    }
}
