using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace AlleNo.Extensions
{
[ExcludeFromCodeCoverage]
[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.3.37.35081")]
internal static class VersionInfo
{
#pragma warning disable CS0436 // The type '...' in '...' conflicts with the imported type '...' in '...'

internal const string AssemblyVersion = "1.8.9";

internal const string AssemblyFileVersion = "1.8.9.1";

internal const string AssemblyInformationalVersion = "1.8.9+a8c3afc019";

internal const string AssemblyName = "BouncyCastle.Crypto";

internal const string AssemblyTitle = "BouncyCastle.Crypto";

internal const string AssemblyConfiguration = "Release";

internal const string GitCommitId = "a8c3afc0194ef788fdce963c1ccd133fb3db7be0";

internal const string PublicKey = "002400000480000094000000060200000024000052534131000400000100010083a6a1d0d41b8a0fd3061c8dd2ba14da98f9bf53576ad386a4d021abd235ee41bc5416683314816908765fac4951301e159153cf02bf1b31bec8a2ce6c0110c30cc7bef54e514d530b703d37629078ab3ecce1afa5ed3f9d63f3b50398188a811ada59827b9e1a4eeeb87d05e4afe45befd69bf2cdfd37f38334b748c8cb7fbc";

internal const string PublicKeyToken = "0e99375e54769942";

internal const bool IsPublicRelease = true;

internal const bool IsPrerelease = false;

internal const string RootNamespace = "crypto";

internal static readonly System.DateTime GitCommitDate = new System.DateTime(0x7E0, 0x8, 0x1C, 0xE, 0x3, 0x26, global::System.DateTimeKind.Utc);

#pragma warning restore CS0436 // The type '...' in '...' conflicts with the imported type '...' in '...'
}
}
