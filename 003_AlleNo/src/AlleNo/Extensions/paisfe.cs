/*
 * Represents a folder that is already in place as a paisez deployment. Deploy and Cleanup do
 * nothing, IsDeployed only checks that the folder exists, and the source path, the path and the
 * name all come from the one constructor argument.
 */
using System.Reflection;

namespace AlleNo.Extensions;

internal class paisfe : paisez {
    private readonly string _sourcePath;
    private readonly string _path;

    public Assembly Assembly => null;

    public string xewlab => _sourcePath;

    public virtual string ActualPath => Path;

    public bool IsDeployed => Directory.Exists(Path);

    public string Name => Path;

    public string Path => _path;

    public paisfe(string path) {
        _sourcePath = path;
        _path = path;
    }

    public void Cleanup() {
        //no-op
    }

    public void Deploy() {
        //no-op
    }

    /// <summary>
    /// Builds a message from Path and the exception text, then returns whatever paisdr.qhswpk gives
    /// back for it.
    /// </summary>
    public string qukicb(Exception ex) {
        string message = paisfl.wxhjsy(1005)
            + Path
            + paisfl.wxhjsy(784)
            + ex.Message
            + paisfl.wxhjsy(789);
        string caption = paisfl.wxhjsy(792);
        string doNotShowAgainPLK = paisfl.wxhjsy(829);
        string result = paisdr.qhswpk(message, caption, doNotShowAgainPLK, null);
        return result;
    }

    public override string ToString() {
        if (Path == null) {
            return paisfl.wxhjsy(831);
        }

        return Path ?? "";
    }
}
