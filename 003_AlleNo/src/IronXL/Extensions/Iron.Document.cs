/*
 * Wraps a native page handle so its text can be read, the page rendered to a bitmap and image or
 * text objects added. It also builds a string summary of a document by visiting the document, its
 * pages and its links, and saves a document to a stream through a native write callback. hknzxp
 * routes every native call through its hknzxt object, and in tltmqy it hands itself to a visitor
 * before passing that visitor on to its link collection. hknzxq is such a visitor and gathers
 * every record in one hkoarm. hknzxr owns the output stream and keeps its write delegate alive
 * while saving.
 */
using System;
using System.Text;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Runtime.Serialization.Json;
namespace IronXL.Extensions {
    /// <summary>
    /// Page wrapper that holds a nullable native page handle together with its owning document;
    /// Dispose releases the handles through ybivht.
    /// </summary>
    internal sealed class hknzxp : hknzxo, hknzxj, hknzyp, System.IDisposable {
        private nint textHandle;
        /// <summary>
        /// Nullable so that Dispose can clear it; later uses of ybivhr.Value then throw
        /// InvalidOperationException instead of reaching native code with a released handle.
        /// </summary>
        private System.Nullable<nint> pageHandle;
        private readonly hknzxm document;
        private hknzyi links;
        private System.Collections.Generic.IDictionary<string, object> properties;
        private int pageIndex;
        private hknzxt api;
        private double width;
        private double height;

        /// <summary>
        /// Stores the page handle and document, then creates the link collection with this page as
        /// its owner, so mvuwok is set from construction onward.
        /// </summary>
        public hknzxp(nint hnx, hknzxm hny) {
            ybivhr = new System.Nullable<nint>(hnx);
            document = hny;
            mvuwok = new hknzyj(this);
        }
        /// <summary>
        /// Visits this page before its links, so a visitor such as hknzxq has the page record in
        /// place before link records are attached to it.
        /// </summary>
        public void tltmqy<o>(hknzyo<o> acup) {
            if (acup != null) {
                acup.rglstx((hknzxo)this);
            }
            // The explicit cast throws if the link object does not implement hknzyp; the null
            // check only covers a missing collection.
            hknzyp child = (hknzyp)mvuwok;
            if (child == null) {
                return ;
            }
            child.tltmqy<o>(acup);
        }
        public System.Nullable<nint> ybivhr {
            get {
                return pageHandle;
            }
            private set {
                pageHandle = value;
            }
        }
        public hknzxm mvuwom {
            get {
                return document;
            }
        }
        public hknzyi mvuwok {
            get {
                return links;
            }
            private set {
                links = value;
            }
        }
        public System.Collections.Generic.IDictionary<string, object> ybivhs {
            get {
                return properties;
            }
            private set {
                properties = value;
            }
        }
        public int mvuwol {
            get {
                return pageIndex;
            }
            internal set {
                pageIndex = value;
            }
        }
        public hknzxt ybivht {
            get {
                return api;
            }
            protected set {
                api = value;
            }
        }
        public string vvxbpu {
            get {
                return ReadText();
            }
        }
        public double mvuwon {
            get {
                return width;
            }
            protected set {
                width = value;
            }
        }
        public double mvuwoo {
            get {
                return height;
            }
            protected set {
                height = value;
            }
        }
        /// <summary>
        /// Asks the native API for the text length and returns null when that length is below a
        /// fixed threshold. Otherwise it sizes a byte buffer from the length, has the API fill it
        /// and decodes length times a fixed factor of bytes as UTF-16 little-endian.
        /// </summary>
        private string ReadText() {
            int length = ybivht.rfurra(textHandle);
            if (length < hkocwy.eudxrm(1)) {
                return null;
            }
            byte[] buffer = new byte[(length + hkocwy.eudxrm(0)) * hkocwy.eudxrm(3)];
            ybivht.rfurqx(textHandle, hkocwy.eudxrm(1), buffer, (uint)length);
            return System.Text.Encoding.Unicode.GetString(buffer, hkocwy.eudxrm(1), length * hkocwy.eudxrm(3));
        }
        /// <summary>
        /// Releases the text handle and then the page handle, but releases the page only while a
        /// handle is held. Clearing ybivhr afterwards stops a second call from releasing the page
        /// again.
        /// </summary>
        public void Dispose() {
            hknzxt owner = ybivht;
            if (owner != null) {
                owner.rfurqw(textHandle);
            }
            hknzxt current = ybivht;
            if (current != null && ybivhr.HasValue) {
                current.rfurqu(ybivhr.Value);
            }
            ybivhr = default(System.Nullable<nint>);
        }
        /// <summary>
        /// Width and height default to the page size truncated to int, so a page width of 612.7
        /// gives 612 pixels; resolution defaults to 300 by 300. The caller owns the returned
        /// bitmap.
        /// </summary>
        public System.Drawing.Image blkgkp(System.Nullable<int> acux = default, System.Nullable<int> acuy = default, int acuz = 300, int acva = 300) {
            int pixelWidth = acux.HasValue ? acux.GetValueOrDefault() : (int)mvuwon;
            int pixelHeight = acuy.HasValue ? acuy.GetValueOrDefault() : (int)mvuwoo;
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(pixelWidth, pixelHeight, (System.Drawing.Imaging.PixelFormat)hkocwy.eudxrm(2594));
            bitmap.SetResolution((float)acuz, (float)acva);
            // Locks the whole bitmap so the native render target below can write straight into its
            // pixel memory through Scan0.
            System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(hkocwy.eudxrm(1), hkocwy.eudxrm(1), pixelWidth, pixelHeight), (System.Drawing.Imaging.ImageLockMode)hkocwy.eudxrm(4), bitmap.PixelFormat);
            // The stride is derived from pixelWidth and must match the locked bitmap's row layout,
            // or the rendered rows will not line up.
            nint renderTarget = ybivht.rfurrh(pixelWidth, pixelHeight, hkocwy.eudxrm(5), data.Scan0, pixelWidth * hkocwy.eudxrm(5));
            // Fills the full area with white before rendering, so uncovered parts of the page come
            // out white.
            ybivht.rfurri(renderTarget, hkocwy.eudxrm(1), hkocwy.eudxrm(1), pixelWidth, pixelHeight, System.Drawing.Color.White.ToArgb());
            ybivht.rfurrj(renderTarget, ybivhr.Value, hkocwy.eudxrm(1), hkocwy.eudxrm(1), pixelWidth, pixelHeight, hkocwy.eudxrm(1), (hknzxw)hkocwy.eudxrm(2603));
            // The render target is released before UnlockBits, so native code no longer holds the
            // locked memory when the bitmap regains control of it.
            ybivht.rfurrk(renderTarget);
            bitmap.UnlockBits(data);
            return bitmap;
        }
        /// <summary>
        /// Creates an image object from the owning document's handle, applies the matrix when one
        /// is given, inserts the object into this page and then makes a final call on the page.
        /// </summary>
        public void qqdaro(System.Drawing.Image acui, System.Drawing.Drawing2D.Matrix acuj = null) {
            nint imageObject = ybivht.rfurrn(mvuwom.ybivhr.Value);
            if (acuj != null) {
                // Passes the six Matrix.Elements values to the native transform call in the fixed
                // index order shown; changing that order changes the transform.
                ybivht.rfurrw(imageObject, acuj.Elements[hkocwy.eudxrm(1)], acuj.Elements[hkocwy.eudxrm(0)], acuj.Elements[hkocwy.eudxrm(3)], acuj.Elements[hkocwy.eudxrm(4)], acuj.Elements[hkocwy.eudxrm(5)], acuj.Elements[hkocwy.eudxrm(2)]);
            }
            ybivht.rfurrs(ybivhr.Value, imageObject);
            ybivht.rfurrt(ybivhr.Value);
        }
        /// <summary>
        /// Both default parameters fall back at runtime. default(Color) equals Color.Empty, so
        /// omitting the colour selects the fixed ARGB colour, and omitting the font creates a
        /// default font.
        /// </summary>
        public void qqdaro(string acuk, System.Drawing.Drawing2D.Matrix acul = null, System.Drawing.Color acum = default, System.Drawing.Font acun = null) {
            if (acum == System.Drawing.Color.Empty) {
                acum = System.Drawing.Color.FromArgb(hkocwy.eudxrm(43), hkocwy.eudxrm(227), hkocwy.eudxrm(1), hkocwy.eudxrm(1));
            }
            if (acun == null) {
                acun = new System.Drawing.Font(hkocxb.eudxrw("", 59937), hkocwy.eudxro(5));
            }
            nint textObject = ybivht.rfurrq(mvuwom.ybivhr.Value, acun.Name, acun.Size);
            ybivht.rfurrr(textObject, acuk);
            // The same RGBA components are passed to two separate native colour calls on the text
            // object.
            ybivht.rfurrx(textObject, acum.R, acum.G, acum.B, acum.A);
            ybivht.rfurry(textObject, acum.R, acum.G, acum.B, acum.A);
            if (acul != null) {
                ybivht.rfurrw(textObject, acul.Elements[hkocwy.eudxrm(1)], acul.Elements[hkocwy.eudxrm(0)], acul.Elements[hkocwy.eudxrm(3)], acul.Elements[hkocwy.eudxrm(4)], acul.Elements[hkocwy.eudxrm(5)], acul.Elements[hkocwy.eudxrm(2)]);
            }
            ybivht.rfurrs(ybivhr.Value, textObject);
            ybivht.rfurrt(ybivhr.Value);
        }
    }
    /// <summary>
    /// Visitor that accumulates document, page, link and link-item records in one hkoarm; ToString
    /// and gwylcz render that accumulated state.
    /// </summary>
    internal sealed class hknzxq : hknzyo<string> {
        private hkoarm summary = new hkoarm();

        public string gwylcz {
            get {
                return summary.kfxisf((hkoalg)hkocwy.eudxrm(0), new hkoaln[hkocwy.eudxrm(1)]);
            }
        }
        /// <summary>
        /// Records the page count, properties and several document values. It adds a new hkoari
        /// list only when the page count exceeds a fixed threshold.
        /// </summary>
        public void rglstx(hknzxm acvb) {
            summary.Add(hkocxb.eudxrw("", 61764), (hkoaru)System.Linq.Enumerable.Count<hknzxo>(acvb.vvxbpt));
            summary.Add(hkocxb.eudxrw("", 57631), hkoarm.btlskj(acvb.ybivhs));
            summary.Add(hkocxb.eudxrw("", 62801), (hkoaru)acvb.vvxbpx);
            summary.Add(hkocxb.eudxrw("", 62070), (hkoaru)acvb.vvxbqb);
            summary.Add(hkocxb.eudxrw("", 62292), (hkoaru)acvb.vvxbpv);
            summary.Add(hkocxb.eudxrw("", 57977), (hkoaru)acvb.vvxbpz);
            summary.Add(hkocxb.eudxrw("", 60632), (hkoaru)acvb.vvxbqc);
            summary.Add(hkocxb.eudxrw("", 62148), (hkoaru)acvb.vvxbqa);
            summary.Add(hkocxb.eudxrw("", 57609), (hkoaru)acvb.vvxbpy);
            summary.Add(hkocxb.eudxrw("", 60068), (hkoaru)acvb.vvxbpw);
            if (System.Linq.Enumerable.Count<hknzxo>(acvb.vvxbpt) > hkocwy.eudxrm(1)) {
                summary.Add(hkocxb.eudxrw("", 58593), new hkoari());
            }
        }
        /// <summary>
        /// Appends a record of the page's index, properties, text, width and height to the hkoari
        /// found under its key; the double cast through object throws if that entry is missing or
        /// of another type.
        /// </summary>
        public void rglstx(hknzxo acvc) {
            ((hkoari)(object)summary[hkocxb.eudxrw("", 59143)]).Add(hkoarm.btlskj(new hknzxg<int, System.Collections.Generic.IDictionary<string, object>, string, double, double>(acvc.mvuwol, acvc.ybivhs, acvc.vvxbpu, acvc.mvuwon, acvc.mvuwoo)));
        }
        public override string ToString() {
            return gwylcz;
        }
        /// <summary>
        /// Returns early when there is no link collection or it holds no links. Otherwise it finds
        /// the page record at the page index shifted by a fixed offset and attaches a link record
        /// that carries an empty item list.
        /// </summary>
        public void rglstx(hknzyj acvd) {
            if (acvd == null) {
                return ;
            }
            if (!System.Linq.Enumerable.Any<hknzyk>(acvd.ybivhv)) {
                return ;
            }
            hkoarm page = (hkoarm)(object)((hkoari)(object)summary[hkocxb.eudxrw("", 59401)])[acvd.ybivhu.mvuwol - hkocwy.eudxrm(0)];
            hkoarm linkInfo = hkoarm.btlskj(new hknzxh<int, System.Collections.Generic.IDictionary<string, object>>(System.Linq.Enumerable.Count<hknzyk>(acvd.ybivhv), acvd.ybivhs));
            linkInfo.Add(hkocxb.eudxrw("", 58905), new hkoari());
            page.Add(hkocxb.eudxrw("", 58352), linkInfo);
        }
        /// <summary>
        /// Walks from the page list to the page record, then its link record and then that record's
        /// item list, and appends the link's values there. This depends on rglstx for the
        /// collection having run first for the same page.
        /// </summary>
        public void rglstx(hknzyk acve) {
            ((hkoari)(object)((hkoarm)(object)((hkoarm)(object)((hkoari)(object)summary[hkocxb.eudxrw("", 60559)])[acve.auyuim.ybivhu.mvuwol - hkocwy.eudxrm(0)])[hkocxb.eudxrw("", 59691)])[hkocxb.eudxrw("", 62338)]).Add(hkoarm.btlskj(new hknzxi<int, System.Collections.Generic.IDictionary<string, object>, string>(acve.auyuio, acve.ybivhs, acve.auyuin)));
        }
    }
    internal sealed partial class hknzxr : hknzyn, System.IDisposable {
        private readonly System.IO.Stream stream;
        private hknzxu.fcfulw writeCallback;
        private hknzxt api;

        /// <summary>
        /// mafsjk is assigned before the stream is checked, so a null stream still creates an
        /// hknzxs before ArgumentNullException is thrown.
        /// </summary>
        public hknzxr(System.IO.Stream hnz) {
            mafsjk = new hknzxs();
            if (hnz == null) {
                throw new System.ArgumentNullException(hkocxb.eudxrw("", 60997));
            }
            stream = hnz;
        }
        public hknzxt mafsjk {
            get {
                return api;
            }
            set {
                api = value;
            }
        }
        public void vuogwk(hknzxm acvj) {
            // Keeping the delegate in a field holds a managed reference to it while native code
            // may still call it, so the garbage collector cannot reclaim it mid-save.
            writeCallback = new hknzxu.fcfulw(vuogwj);
            mafsjk.rfurre(acvj.ybivhr.Value, (hknzyc)hkocwy.eudxrm(3), writeCallback);
        }
        public void vuogwl<u>(hknzxm acvl, string acvm, u acvn) {
        }
        /// <summary>
        /// The writer owns the stream and disposes it here; it also drops the callback reference.
        /// </summary>
        public void Dispose() {
            if (stream != null) {
                stream.Dispose();
            }
            writeCallback = null;
        }
    }
}
