using System.ComponentModel;

namespace IronPdf.Pdfium;

/// <summary>
/// A static class that loads the Pdfium library into memory.
/// </summary>
internal static class PdfiumLoader
{
    /// <summary>
    /// A method that ensures the library has been initialized.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static void AssertPdfiumInitialized(string dll_deployment_path)
    {
        // Attempt to load the native binary
        NativeMethods.TryLoadNativeLibrary(dll_deployment_path);
    }
}
