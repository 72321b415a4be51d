/*
 * Defines an exception that reports a dependency by name, with a required and a found version and
 * a detail object. Its two string constructors forward to ExcelException. The four-argument
 * constructor stores the values that the Message getter formats.
 */
using System;

namespace AlleNo.Extensions;

internal class DependencyVersionException : ExcelException
{
    private readonly string dependencyName;

    private readonly Version requiredVersion;

    private readonly Version foundVersion;

    private readonly jpjchg dependencyInfo;

    /// <summary>
    /// Builds the text anew on each read by joining the formatted version line, the fixed sections
    /// and the detail text. A null dependencyInfo adds nothing, because ?. gives null and
    /// concatenating null adds no characters.
    /// </summary>
    public override string Message
    {
        get
        {
            string empty = string.Empty;
            string text = string.Format(jpjcje.wfdlyd(23695), dependencyName, requiredVersion, foundVersion);
            string environmentInformation = jpjcje.wfdlyd(23601);
            string licenseInformation = jpjcje.wfdlyd(24051);
            string text2 = dependencyInfo?.wfbawq() + jpjcje.wfdlyd(23924) + dependencyInfo?.wfbawr();
            string text3 = jpjcje.wfdlyd(23874) + text2 + jpjcje.wfdlyd(17120);
            // Slots left unassigned stay null, and string.Concat treats them as empty, so only the
            // filled slots appear, in index order.
            string[] parts = new string[jpjcjf.wfdlyg(18)];
            parts[jpjcjf.wfdlyg(0)] = empty;
            parts[jpjcjf.wfdlyg(1)] = text;
            parts[jpjcjf.wfdlyg(5)] = jpjcje.wfdlyd(17119);
            parts[jpjcjf.wfdlyg(6)] = environmentInformation;
            parts[jpjcjf.wfdlyg(7)] = jpjcje.wfdlyd(17119);
            parts[jpjcjf.wfdlyg(8)] = licenseInformation;
            parts[jpjcjf.wfdlyg(4)] = jpjcje.wfdlyd(17119);
            parts[jpjcjf.wfdlyg(44)] = text3;
            return string.Concat(parts);
        }
    }

    public DependencyVersionException(string message)
        : base(message)
    {
    }

    public DependencyVersionException(string message, Exception innerException)
        : base(message, innerException)
    {
    }

    /// <summary>
    /// Uses the parameterless base constructor, so no message reaches the base and this form's text
    /// comes from the Message getter.
    /// </summary>
    public DependencyVersionException(string name, Version required, Version found, jpjchg info)
    {
        dependencyName = name;
        requiredVersion = required;
        foundVersion = found;
        dependencyInfo = info;
    }
}
