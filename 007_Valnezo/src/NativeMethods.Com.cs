using System;
using System.Runtime.InteropServices;

namespace Valnezo
{
    public static partial class NativeMethods
    {
        // ShellWindows coclass of the Windows shell (CLSID_ShellWindows).
        [ComImport, Guid("9BA05972-F6A8-11CF-A442-00A0C90A8F39")]
        private class CShellWindows
        {
        }

        [ComImport, Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IDispatch
        {
        }
    }
}
