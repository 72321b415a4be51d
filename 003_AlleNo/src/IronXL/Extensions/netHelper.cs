/*
 * Detects, once from a static constructor, whether Visual C++ runtime packages appear to be
 * missing, and declares kernel32 imports for system info, file mappings, memory copies and system
 * message text. Detect runs two WMI queries and ORs result bits into one static flags field. The
 * boolean properties test those bits, and ErrorMessage turns the first matching property into a
 * message. The values masked in each property must stay paired with the values ORed in Detect.
 */
using System;
using System.Management;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Text;

namespace IronXL.Extensions
{
    internal sealed class VcRuntimeCheck
    {
        /// <summary>
        /// Bit field shared by every property. Only Detect writes it, and only with |=, so bits are
        /// added and never cleared.
        /// </summary>
        private static int flags;
        /// <summary>
        /// The static constructor runs before the first static member access, so every property
        /// reads one snapshot taken at that time. A runtime installed later is not seen until the
        /// process restarts.
        /// </summary>
        static VcRuntimeCheck()
        {
            Detect();
        }
        /// <summary>
        /// All state is static, so an instance carries nothing of its own.
        /// </summary>
        public VcRuntimeCheck()
        {
        }
        public static bool HasVc2015Issue
        {
            get
            {
                // Masks flags with the same value Detect ORs at its second-query first match. The
                // casts to uint make the comparison unsigned, so a masked result with the top bit
                // set still counts as greater.
                return ((uint)(flags & hkocwy.eudxrm(0)) > (uint)hkocwy.eudxrm(1));
            }
        }
        public static bool HasVc2013Issue
        {
            get
            {
                // Paired with the bit Detect sets when the first query's name property matches.
                return ((uint)(flags & hkocwy.eudxrm(3)) > (uint)hkocwy.eudxrm(1));
            }
        }
        public static bool HasVc2015X64Issue
        {
            get
            {
                // Paired with the bit Detect sets on the second query's second substring match.
                return ((uint)(flags & hkocwy.eudxrm(5)) > (uint)hkocwy.eudxrm(1));
            }
        }
        public static bool HasVc2015X86Issue
        {
            get
            {
                // Paired with the bit Detect sets when the first query's description property
                // matches.
                return ((uint)(flags & hkocwy.eudxrm(11)) > (uint)hkocwy.eudxrm(1));
            }
        }
        public static bool HasAnyIssue
        {
            get
            {
                // Compares the whole field without a mask, so any bit from Detect counts.
                return ((uint)flags > (uint)hkocwy.eudxrm(1));
            }
        }
        public static string ErrorMessage
        {
            get
            {
                // The branches run in a fixed order, and the first one taken returns. When several
                // bits are set, later messages are never reached.
                if ((HasAnyIssue ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) != 0)
                {
                    return string.Empty;
                }
                if ((HasVc2013Issue ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                {
                    // Each message is built by hknzkg.nwhvvs from a literal and a number, not
                    // returned as the raw literal.
                    return hknzkg.nwhvvs(hkocxb.eudxrw("It seems that you don't have Visual C++ 2013 Runtime installed. Please refer to http://docs.example/csharp/excel/troubleshooting/#no_visual_c_redistributable_installed ", 61619),
                       hkocwy.eudxrm(1456));
                }
                if ((HasVc2015Issue ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                {
                    return hknzkg.nwhvvs(hkocxb.eudxrw("It seems that you don't have Visual C++ 2015 Runtime installed. Please refer to http://docs.example/csharp/excel/troubleshooting/#no_visual_c_redistributable_installed ", 60936),
                        hkocwy.eudxrm(764));
                }
                if ((HasVc2015X86Issue ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                {
                    return hknzkg.nwhvvs(hkocxb.eudxrw("It seems that you have Visual C++ 2015 Runtime x64 installed but not x86 version. Please refer to http://docs.example/csharp/excel/troubleshooting/#no_visual_c_redistributable_installed ", 57698),
                        hkocwy.eudxrm(1457));
                }
                if ((HasVc2015X64Issue ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                {
                    return hknzkg.nwhvvs(hkocxb.eudxrw("It seems that you have Visual C++ 2015 Runtime x86 installed but not x64 version. Please refer to http://docs.example/csharp/excel/troubleshooting/#no_visual_c_redistributable_installed ", 60906),
                        hkocwy.eudxrm(1168)
                        );
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Each foreach ends at its first match, so each query adds at most one bit. The catch
        /// swallows any failure, such as WMI being unavailable, and keeps whatever bits were
        /// already ORed in.
        /// </summary>
        private static void Detect()
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(hknzkg.nwhvvs(hkocxb.eudxrw("", 63445), hkocwy.eudxrm(1458))))
                {
                    using (ManagementObjectCollection results = searcher.Get())
                    {
                        foreach (ManagementBaseObject item in results)
                        {
                            // Reads a property from the WMI result by name and turns it into a
                            // string only when the object is present.
                            object nameValue = item[hknzkg.nwhvvs(hkocxb.eudxrw("", 61534), hkocwy.eudxrm(1459))];
                            string name = (nameValue == null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0 ? null : nameValue.ToString();
                            // IndexOf returns -1 only when the substring is absent, so a match at
                            // any position counts. The StringComparison value comes from
                            // hkocwy.eudxrm.
                            if ((name == null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0
                                && name.IndexOf(hknzkg.nwhvvs(hkocxb.eudxrw("", 60236), hkocwy.eudxrm(1460)), (StringComparison)hkocwy.eudxrm(2)) != -1)
                            {
                                flags |= hkocwy.eudxrm(3);
                                // Stops the scan at once, so the description check for this result
                                // and all later results are skipped.
                                break;
                            }

                            object descriptionValue = item[hknzkg.nwhvvs(hkocxb.eudxrw("", 61909), hkocwy.eudxrm(1461))];
                            string description = (descriptionValue == null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0 ? null : descriptionValue.ToString();
                            if ((description == null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0
                                && description.IndexOf(hknzkg.nwhvvs(hkocxb.eudxrw("", 58457), hkocwy.eudxrm(1462)), (StringComparison)hkocwy.eudxrm(2)) != -1)
                            {
                                flags |= hkocwy.eudxrm(11);
                                break;
                            }
                        }
                    }

                    // A separate query whose searcher and result collection are disposed together
                    // by the stacked using statements.
                    using (ManagementObjectSearcher secondSearcher = new ManagementObjectSearcher(hknzkg.nwhvvs(hkocxb.eudxrw("", 60289), hkocwy.eudxrm(1463))))
                    using (ManagementObjectCollection secondResults = secondSearcher.Get())
                    {
                        foreach (ManagementBaseObject item in secondResults)
                        {
                            object value = item[hknzkg.nwhvvs(hkocxb.eudxrw("", 58478), hkocwy.eudxrm(1464))];
                            string text = (value == null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0 ? null : value.ToString();
                            if ((text == null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
                            {
                                if (text.IndexOf(hknzkg.nwhvvs(hkocxb.eudxrw("", 59688), hkocwy.eudxrm(1465)), (StringComparison)hkocwy.eudxrm(2)) != -1)
                                {
                                    // On this match the break below skips the second substring
                                    // check, so one result sets at most one of the two bits.
                                    flags |= hkocwy.eudxrm(0);
                                    break;
                                }

                                if (text.IndexOf(hknzkg.nwhvvs(hkocxb.eudxrw("", 63430), hkocwy.eudxrm(1466)), (StringComparison)hkocwy.eudxrm(2)) != -1)
                                {
                                    flags |= hkocwy.eudxrm(5);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Do nothing. 
            }
        }
    }

    /// <summary>
    /// SuppressUnmanagedCodeSecurity skips the runtime's unmanaged-code permission stack walk on
    /// these calls. HostProtection marks them as possibly leaking if the thread is aborted.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [HostProtection(SecurityAction.LinkDemand, MayLeakOnAbort = true)]
    internal static class NativeMethods
    {
        /// <summary>
        /// Field order and Sequential layout must match the Win32 SYSTEM_INFO struct. The IntPtr
        /// fields are pointer-sized, so the struct's size differs between 32-bit and 64-bit
        /// processes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct SystemInfo
        {
            internal int oemId;
            internal int pageSize;
            internal IntPtr minimumApplicationAddress;
            internal IntPtr maximumApplicationAddress;
            internal IntPtr activeProcessorMask;
            internal int numberOfProcessors;
            internal int processorType;
            internal int allocationGranularity;
            internal short processorLevel;
            internal short processorRevision;
        }

        /// <summary>
        /// Fills the struct passed by ref and reports no failure.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetSystemInfo", SetLastError = true)]
        internal static extern void GetSystemInfo(ref SystemInfo systemInfo);
        /// <summary>
        /// CharSet.Auto picks the Unicode entry point on current Windows. The returned handle must
        /// later be released with CloseHandle.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CreateFileMapping", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr CreateFileMapping(IntPtr file, IntPtr attributes, int protect, uint maximumSizeHigh, uint maximumSizeLow, string name);
        [DllImport("kernel32.dll", EntryPoint = "OpenFileMapping", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr OpenFileMapping(int desiredAccess, bool inheritHandle, string name);
        [DllImport("kernel32.dll", EntryPoint = "FlushViewOfFile", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool FlushViewOfFile(IntPtr baseAddress, IntPtr numberOfBytes);
        /// <summary>
        /// The returned base address is what UnmapViewOfFile and FlushViewOfFile expect.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "MapViewOfFile", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr MapViewOfFile(IntPtr fileMapping, int desiredAccess, uint fileOffsetHigh, uint fileOffsetLow, IntPtr numberOfBytes);
        [DllImport("kernel32.dll", EntryPoint = "UnmapViewOfFile", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool UnmapViewOfFile(IntPtr baseAddress);
        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
        internal static extern bool CloseHandle(IntPtr handle);
        /// <summary>
        /// Copies length bytes and tolerates overlapping ranges. No error state is recorded because
        /// SetLastError is not set.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
        internal static extern void MoveMemory(IntPtr destination, IntPtr source, uint length);
        /// <summary>
        /// Writes at most size characters into buffer and returns the number written, or zero on
        /// failure.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "FormatMessage", CharSet = CharSet.Auto)]
        internal static extern int FormatMessage(int flags, IntPtr source, int messageId, int languageId, StringBuilder buffer, int size, IntPtr arguments);

        /// <summary>
        /// A bitwise OR keeps every bit of code and adds the constant's bits. For example, with
        /// code 5 the low bits stay 101.
        /// </summary>
        internal static int CombineErrorCode(int code)
        {
            return hkocwy.eudxrm(1467) | code;
        }

        internal static string GetErrorMessage(int errorCode)
        {
            // The StringBuilder's capacity is passed to FormatMessage as the buffer size, so the
            // native call is told how far it may write.
            var buffer = new StringBuilder(hkocwy.eudxrm(259));
            if ((FormatMessage(hkocwy.eudxrm(1468), IntPtr.Zero, errorCode, hkocwy.eudxrm(1), buffer, buffer.Capacity, IntPtr.Zero) != 0 ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
            {
                return buffer.ToString();
            }
            // The fallback appends the decimal error code, so code 5 yields text ending in "5".
            return hknzkg.nwhvvs(hkocxb.eudxrw("Unable to get error code string from System - Error = ", 60594), hkocwy.eudxrm(1469)) + errorCode.ToString();
        }
    }
}
