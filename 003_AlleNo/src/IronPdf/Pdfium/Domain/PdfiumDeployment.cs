/*
 * Describes the Pdfium native library to the shared deployment base: which library to load, with
 * no config file and its own version factory. Its loader keeps the loaded native library in
 * Library.
 */
using IronSoftware.Deployment;

namespace IronPdf.Pdfium.Domain
{
    internal class PdfiumDeployment : SmartDeploymentBase
    {
        public override string AssemblyName => "pdfium.vanilla";

        public override string DeploymentConfigFileName => null;

        public override string Name => "Pdfium";

        public NativeLibraryLoader.NativeLibrary Library { get; private set; }

        internal static bool AssertVersion { get; set; } = true;

        /// <summary>
        /// A new factory object is created on each read of this property.
        /// </summary>
        public override BaseVersionFactory VersionFactory => new PdfiumVersionFactory();

        public PdfiumDeployment(string directory) : base(directory)
        {
        }

        public override string GetPlatformSpecificErrorMessage(System.Exception e) => e.Message;

        public override void LoadAssemblies(string path)
        {
            // The native library is looked up by AssemblyName inside the given path. Library is
            // assigned only after this call returns, so if it throws, Library keeps its previous
            // value.
            var library = NativeLibraryLoader.NativeLibrary.ForDynamicalLibraryName(AssemblyName, path);
            Library = library;

            IronSoftware.Logger.Log($"Successfully loaded '{AssemblyName}' from '{path}'", System.ConsoleColor.DarkYellow);
            
        }
    }
}
