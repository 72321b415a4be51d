/*
 * Opens a password-protected document from a caller's seekable stream through the hknzxt object
 * held in tmbkmi, and reads its pages, form fields and string metadata. The native side pulls
 * bytes on demand through ReadBlock, so the stream must stay open and seekable until Dispose. The
 * usual order is oamiir to open the document, then oamiis to set up form handling, then the page,
 * field and metadata readers, then oamiit and finally Dispose. Zero handles mean failure: rfurqd
 * supplies the error code and hfaaqb turns it into an exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace IronXL.Extensions
{
    internal sealed class hknzyf : hknzym, IDisposable
    {
        private Stream stream;
        private string password;
        private IntPtr document;
        private GCHandle formInfoHandle;
        /// <summary>
        /// Held in a field so the delegate passed to rfurqa stays reachable for as long as this
        /// object may be called back.
        /// </summary>
        private hknzxu.fcfulv readCallback;
        private hknzxt api;

        public hknzxt tmbkmi
        {
            get
            {
                return this.api;
            }
            set
            {
                this.api = value;
            }
        }

        /// <summary>
        /// Ownership of stream passes to this object, and Dispose disposes it; rfurqj runs once
        /// here, and Dispose calls rfurqk on the same object.
        /// </summary>
        public hknzyf(Stream stream, string password)
        {
            this.tmbkmi = (hknzxt)new hknzxs();
            this.tmbkmi.rfurqj();
            this.stream = stream;
            this.password = password;
        }

        public void Dispose()
        {
            Stream fileStream = this.stream;
            if (fileStream != null)
                fileStream.Dispose();
            // The document is closed only if oamiir produced a non-zero handle.
            if (this.document.jyunhx())
                this.tmbkmi.rfurqc(this.document);
            this.tmbkmi.rfurqk();
            this.readCallback = (hknzxu.fcfulv)null;
        }

        /// <summary>
        /// Serves one read request by seeking to position and copying size bytes into the unmanaged
        /// buffer, e.g. position 8192 and size 4096 fill the buffer with bytes 8192 to 12287. A
        /// single Read returning fewer bytes makes the request fail, and the buffer is left
        /// untouched.
        /// </summary>
        private bool ReadBlock(IntPtr param, uint position, IntPtr buffer, uint size)
        {
            byte[] destination = new byte[(int)size];
            this.stream.Position = (long)position;
            if (this.stream.Read(destination, 0, (int)size) != (long)size)
                return false;
            Marshal.Copy(destination, 0, buffer, (int)size);
            return true;
        }

        public Tuple<IntPtr, hknzye> oamiir()
        {
            this.readCallback = new hknzxu.fcfulv(this.ReadBlock);
            // The stream length is cast to uint, so the document is described by its full current
            // length.
            this.document = this.tmbkmi.rfurqa((uint)this.stream.Length, this.password, this.readCallback);
            if (!this.document.jyunhx())
                throw this.tmbkmi.rfurqd().hfaaqb();
            // The handle stays stored in document so that Dispose can close it.
            return Tuple.Create<IntPtr, hknzye>(this.document, (hknzye)this.tmbkmi.rfurrc(this.document));
        }

        public IntPtr oamiis(hknzxj pdfDocument)
        {
            IntPtr? documentHandle = pdfDocument.ybivhr;
            if (!documentHandle.HasValue)
                throw new hknzyl(hkocxb.eudxrw("", 61370), null);
            hknzyb formInfo = new hknzyb();
            // Pinned so formInfo keeps a fixed address while the form handle uses it; the pin is
            // released in oamiit.
            this.formInfoHandle = GCHandle.Alloc((object)formInfo, GCHandleType.Pinned);
            IntPtr formHandle = IntPtr.Zero;
            int[] versions = new int[2] { 2, 1 };
            // Version 2 is tried first, then 1; the first non-zero handle ends the loop, and if
            // both fail the error code becomes an exception.
            foreach (int version in versions)
            {
                formInfo.ocxgbi = version;
                formHandle = this.tmbkmi.rfurql(documentHandle.Value, formInfo);
                if (formHandle.jyunhx())
                    break;
            }
            if (!formHandle.jyunhx())
                throw this.tmbkmi.rfurqd().hfaaqb();
            this.tmbkmi.rfurqm(formHandle, default(hknzxv), (uint)hkocwy.eudxrm(2595));
            this.tmbkmi.rfurqn(formHandle, (byte)hkocwy.eudxrm(27));
            this.tmbkmi.rfurqo(formHandle);
            this.tmbkmi.rfurqp(formHandle);
            return formHandle;
        }

        public void oamiit(hknzxm pdfDocument)
        {
            if (pdfDocument == null)
                return;
            // jyunhy is false for both a null and a zero vvxbps, so nothing is released in either
            // case.
            if (!pdfDocument.vvxbps.jyunhy())
                return;
            this.tmbkmi.rfurqq(pdfDocument.vvxbps.Value, (hknzxx)hkocwy.eudxrm(35));
            this.tmbkmi.rfurqr(pdfDocument.vvxbps.Value);
            if (this.formInfoHandle.IsAllocated)
                this.formInfoHandle.Free();
        }

        public IEnumerable<hknzxo> oamiiu(hknzxm pdfDocument)
        {
            List<hknzxo> pageList = new List<hknzxo>();
            int index = 0;
            // Pages are loaded eagerly; a count of zero or less yields an empty list.
            int pageCount = this.tmbkmi.rfurqh(pdfDocument.ybivhr.Value);
            while (index < pageCount)
            {
                // mvuwol is one-based, so with three pages the indexes 0, 1 and 2 get mvuwol 1, 2
                // and 3.
                hknzxp page = new hknzxp(this.tmbkmi.rfurqt(pdfDocument.ybivhr.Value, index), pdfDocument){ mvuwol = index + 1 };
                page.qqdarj(this);
                pageList.Add((hknzxo)page);
                index++;
            }
            return (IEnumerable<hknzxo>)pageList;
        }

        public U oamiiv<U>(hknzxm pdfDocument, string key)
        {
            // The first call, with an empty buffer, only reports the required byte length; the
            // second call fills a buffer of that size.
            uint length = this.tmbkmi.rfurrb(pdfDocument.ybivhr.Value, key, new byte[0], 0);
            if (length <= 2U)
                return default(U);
            byte[] bytes = new byte[(int)length];
            this.tmbkmi.rfurrb(pdfDocument.ybivhr.Value, key, bytes, bytes.Length);
            // The last two bytes are dropped before decoding as UTF-16, so a length of 10 gives 4
            // characters, and a length of 2 or less leaves no text and default(U) is returned.
            string text = System.Text.Encoding.Unicode.GetString(bytes, 0, (int)length - 2);
            text = this.NormalizeDate(text);
            // Any failure of the type converter for U propagates to the caller.
            return (U)TypeDescriptor.GetConverter(typeof(U)).ConvertFromString(text);
        }

        /// <summary>
        /// Returns value unchanged unless the pattern matches; otherwise it rebuilds the date from
        /// the named year, month, day, hour, minute and second groups with fixed separators and a
        /// fixed suffix.
        /// </summary>
        private string NormalizeDate(string value)
        {
            Match match = new Regex(hkocxb.eudxrw("", 62621)).Match(value);
            if (!match.Success)
                return value;
            string year = match.Groups[hkocxb.eudxrw("", 61240)].Value;
            string month = match.Groups[hkocxb.eudxrw("", 59707)].Value;
            string day = match.Groups[hkocxb.eudxrw("", 61623)].Value;
            string hour = match.Groups[hkocxb.eudxrw("", 63678)].Value;
            string minute = match.Groups[hkocxb.eudxrw("", 59935)].Value;
            string second = match.Groups[hkocxb.eudxrw("", 62230)].Value;
            Group group1 = match.Groups[hkocxb.eudxrw("", 57449)];
            string offsetSign = group1 != null ? group1.Value : (string)null;
            Group group2 = match.Groups[hkocxb.eudxrw("", 58306)];
            string offsetHours = group2 != null ? group2.Value : (string)null;
            Group group3 = match.Groups[hkocxb.eudxrw("", 62758)];
            string offsetMinutes = group3 != null ? group3.Value : (string)null;
            string result = year + hkocxb.eudxrw("", 62004) + month + hkocxb.eudxrw("", 62004) + day + hkocxb.eudxrw("", 58754) + hour + hkocxb.eudxrw("", 61001) + minute + hkocxb.eudxrw("", 61001) + second + hkocxb.eudxrw("", 59129);
            // An empty or missing sign group leaves the result without any offset.
            if (string.IsNullOrEmpty(offsetSign))
                return result;
            if (offsetSign == hkocxb.eudxrw("", 61146) || offsetSign == hkocxb.eudxrw("", 58024))
            {
                result += hkocxb.eudxrw("", 62254);
                return result;
            }
            // For these two signs, one of which is the same string used between year, month and
            // day, the sign, hours, a separator and minutes are appended; any other sign leaves
            // the result as built.
            if (offsetSign == hkocxb.eudxrw("", 61747) || offsetSign == hkocxb.eudxrw("", 62004))
                result = result + offsetSign + offsetHours + hkocxb.eudxrw("", 61001) + offsetMinutes;
            return result;
        }

        public IEnumerable<hknzxk> oamiiw(hknzxm pdfDocument)
        {
            List<hknzxk> fieldList = new List<hknzxk>();
            // Walks the fields as a chain: IntPtr.Zero asks for the first field, each later call
            // passes the previous field, and a zero result ends the list, which is empty if there
            // is no first field.
            IntPtr field = this.tmbkmi.rfurrf(pdfDocument.ybivhr.Value, IntPtr.Zero);
            while (field != IntPtr.Zero)
            {
                fieldList.Add((hknzxk)new hknzxl(field));
                if ((field = this.tmbkmi.rfurrg(pdfDocument.ybivhr.Value, field)) == IntPtr.Zero)
                    break;
            }
            return (IEnumerable<hknzxk>)fieldList;
        }
    }

    internal static class hknzyg
    {
        /// <summary>
        /// Maps each of the seven listed hknzxy values to an hknzyl with its own message; any other
        /// value returns null.
        /// </summary>
        public static Exception hfaaqb(this hknzxy error)
        {
            switch (error)
            {
                case hknzxy.vkbvpg:
                    return (Exception)new hknzyl(hkocxb.eudxrw("", 58305), null);
                case hknzxy.vkbvph:
                    return (Exception)new hknzyl(hkocxb.eudxrw("", 62778), null);
                case hknzxy.vkbvpi:
                    return (Exception)new hknzyl(hkocxb.eudxrw("", 63486), null);
                case hknzxy.vkbvpj:
                    return (Exception)new hknzyl(hkocxb.eudxrw("", 59300), null);
                case hknzxy.vkbvpk:
                    return (Exception)new hknzyl(hkocxb.eudxrw("", 59040), null);
                case hknzxy.vkbvpl:
                    return (Exception)new hknzyl(hkocxb.eudxrw("", 58900), null);
                case hknzxy.vkbvpm:
                    return (Exception)new hknzyl(hkocxb.eudxrw("", 61175), null);
                default:
                    return (Exception)null;
            }
        }
    }

    internal static class hknzyh
    {
        public static bool jyunhx(this IntPtr handle)
        {
            return handle != IntPtr.Zero;
        }

        /// <summary>
        /// A null handle gives IntPtr.Zero from GetValueOrDefault and so counts as invalid.
        /// </summary>
        public static bool jyunhy(this IntPtr? handle)
        {
            return handle.GetValueOrDefault().jyunhx();
        }
    }
}
