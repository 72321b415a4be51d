/*
 * Wraps two Windows facilities. One turns a window's disabled style bit on or off through user32,
 * bypassing WinForms' own Enabled handling. The other asks the desktop shell to start a program,
 * so the shell, not this process, launches it. That launch walks a chain of COM objects:
 * ShellWindows locates the desktop window, its service provider yields the top-level shell
 * browser, the browser's active view yields a dispatch folder view, and that view's Application
 * object exposes ShellExecute. Each step depends on the previous object, so the order cannot
 * change.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Valnezo
{
    public static partial class NativeMethods
    {
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        private const int GWL_STYLE = -16;
        private const int WS_DISABLED = 0x08000000;
        public static void SetNativeEnabled(IntPtr Handle, bool enabled)
        {
            // The current style is read, WS_DISABLED is cleared, and the bit is set again only
            // when enabled is false. Because & binds tighter than |, this evaluates as (style &
            // ~WS_DISABLED) | flag, and every other style bit is kept.
            SetWindowLong(Handle, GWL_STYLE, GetWindowLong(Handle, GWL_STYLE) & ~WS_DISABLED | (enabled ? 0 : WS_DISABLED));
        }

        /// <summary>
        /// Reading form.Handle creates the window handle if it does not exist yet, so this can be
        /// called before the form is shown.
        /// </summary>
        public static void SetNativeEnabled(this Form form, bool enabled)
        {
            SetNativeEnabled(form.Handle, enabled);
        }

        private const int CSIDL_Desktop = 0;
        private const int SWC_DESKTOP = 8;
        private const int SWFO_NEEDDISPATCH = 1;
        private const int SW_SHOWNORMAL = 1;
        private const int SVGIO_BACKGROUND = 0;

        /// <summary>
        /// Service identifier passed to QueryService to reach the top-level browser of the desktop
        /// window.
        /// </summary>
        private static readonly Guid SID_STopLevelBrowser = new Guid("4C96BE40-915C-11CF-99D3-00AA004AE837");

        [ComImport, Guid("85CB6900-4D95-11CF-960C-0080C7F4EE85"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        private interface IShellWindows
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            object FindWindowSW([MarshalAs(UnmanagedType.Struct)] ref object pvarloc, [MarshalAs(UnmanagedType.Struct)] ref object pvarlocRoot, int swClass, out int pHWND, int swfwOptions);
        }

        [ComImport, Guid("6d5140c1-7436-11ce-8034-00aa006009fa"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IServiceProvider
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            object QueryService(ref Guid guidService, ref Guid riid);
        }

        [ComImport, Guid("000214E2-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IShellBrowser
        {
            /// <summary>
            /// Placeholders filling the twelve vtable slots that precede QueryActiveShellView after
            /// IUnknown. Their number and position must not change, or the call lands on the wrong
            /// method, and none of them may be invoked.
            /// </summary>
            void VTableGap01();
            void VTableGap02();
            void VTableGap03();
            void VTableGap04();
            void VTableGap05();
            void VTableGap06();
            void VTableGap07();
            void VTableGap08();
            void VTableGap09();
            void VTableGap10();
            void VTableGap11();
            void VTableGap12();

            IShellView QueryActiveShellView();
        }

        [ComImport, Guid("000214E3-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IShellView
        {
            /// <summary>
            /// Same layout rule as IShellBrowser: twelve placeholder slots so that GetItemObject
            /// maps to the thirteenth method.
            /// </summary>
            void VTableGap01();
            void VTableGap02();
            void VTableGap03();
            void VTableGap04();
            void VTableGap05();
            void VTableGap06();
            void VTableGap07();
            void VTableGap08();
            void VTableGap09();
            void VTableGap10();
            void VTableGap11();
            void VTableGap12();

            [return: MarshalAs(UnmanagedType.Interface)]
            object GetItemObject(uint aspectOfView, ref Guid riid);
        }

        [ComImport, Guid("E7A1AF80-4D96-11CF-960C-0080C7F4EE85"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        private interface IShellFolderViewDual
        {
            object Application
            {
                [return: MarshalAs(UnmanagedType.IDispatch)]
                get;
            }
        }

        [ComImport, Guid("A4C6892C-3BA9-11D2-9DEA-00C04FB16162"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        public interface IShellDispatch2
        {
            void ShellExecute([In, MarshalAs(UnmanagedType.BStr)] string File, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vArgs, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vDir, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vOperation, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vShow);
        }

        /// <summary>
        /// None of the COM calls or casts is guarded. A cast to an interface the object does not
        /// support throws InvalidCastException, and any failure propagates to the caller. No
        /// process handle or exit code comes back.
        /// </summary>
        internal static void ExecuteProcessUnElevated(string process, string args = "", string currentDirectory = "")
        {
            // Get shell windows object
            var shellWindows = (IShellWindows)(object)new CShellWindows();
            // A location of 0 selects the desktop; root stays an empty object.
            object loc = CSIDL_Desktop;
            object root = new object();
            var hwnd = 0;
            // Get a handle to the desktop shell view
            var svc = (IServiceProvider)shellWindows.FindWindowSW(ref loc, ref root, SWC_DESKTOP, out hwnd, SWFO_NEEDDISPATCH);
            // Ask the desktop shell view for a service provided by the desktop 
            var desktopGuid = SID_STopLevelBrowser;
            // The interface ID requested from the service; QueryService returns the object already
            // typed as IShellBrowser.
            var serviceGuid = typeof(IShellBrowser).GUID;
            var shellBrowser = (IShellBrowser)svc.QueryService(ref desktopGuid, ref serviceGuid);
            // Get the IShellView interface from shell view from the shell browser
            var dispatchGuid = typeof(IDispatch).GUID;
            // SVGIO_BACKGROUND asks for the view's background object rather than its selected
            // items. It is requested as IDispatch and then cast to the dual folder view interface.
            var dualView = (IShellFolderViewDual)shellBrowser.QueryActiveShellView().GetItemObject(SVGIO_BACKGROUND, ref dispatchGuid);
            // Get the application object and execute with ShellExecute
            var folderApplication = (IShellDispatch2)dualView.Application;
            // An empty operation string uses the file's default verb. currentDirectory becomes the
            // working directory, and SW_SHOWNORMAL shows the new window normally.
            folderApplication.ShellExecute(process, args, currentDirectory, string.Empty, SW_SHOWNORMAL);
        }
    }
}
