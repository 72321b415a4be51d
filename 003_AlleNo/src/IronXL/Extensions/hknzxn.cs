/*
 * Loads a document's state from a hknzym reader and saves its metadata back through a hknzyn
 * writer, with the pages collection at the centre of most operations. The Stream overloads wrap
 * the stream in a hknzyf or hknzxr and pass it to the reader or writer overloads. Loading fills
 * the native pointers, the kind, settings, pages, attachments and eight keyed metadata values, and
 * saving writes those same eight keys back. Text, images, overlays and visitor traversal all work
 * page by page. qqdark tears down in a fixed order: pages first, then the source reader, then the
 * pointer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IronXL.Extensions
{
    internal sealed partial class hknzxn : hknzxm, hknzxj, IDisposable, hknzyp
    {
        /// <summary>
        /// The reader from the last load, kept so qqdark can call oamiit on it and dispose it; null
        /// after loading with a null reader.
        /// </summary>
        private hknzym source;
        private bool disposed;
        /// <summary>
        /// First item of the tuple returned by the reader's oamiir; qqdark sets it back to null.
        /// </summary>
        private nint? documentPointer;
        /// <summary>
        /// Falls back to hknzye.celxgn when the reader returns no tuple.
        /// </summary>
        private hknzye documentKind;
        private nint? secondaryPointer;
        /// <summary>
        /// After a load this is never null, because a null result from the reader is replaced by an
        /// empty array.
        /// </summary>
        private IEnumerable<hknzxk> attachments;
        private IEnumerable<hknzxo> pages;
        private IDictionary<string, object> properties;
        private hknzxt settings;
        private string kindValue;
        private string positionValue;
        private string boxValue;
        private string nameValue;
        private string borderStyleValue;
        private string fileValue;
        private DateTime? modifiedDate;
        private DateTime? creationDate;
        public hknzxn()
        {
            // Gives pages an empty array before any load, so the page loops and BuildText work on
            // a fresh instance; attachments stay null until a load.
            vvxbpt = new hknzxp[0];
        }

        /// <summary>
        /// Wraps the stream and optional password in a hknzyf and runs the reader overload.
        /// </summary>
        public void qqdarj(Stream stream, string password = null)
        {
            qqdarj((hknzym)new hknzyf(stream, password));
        }

        /// <summary>
        /// The writer's mafsjk is set to the current settings, which stay null until a load has
        /// run.
        /// </summary>
        public void qqdarm(Stream stream)
        {
            qqdarm((hknzyn)new hknzxr(stream)
            {
                mafsjk = ybivht
            });
        }

        public nint? ybivhr
        {
            get
            {
                return documentPointer;
            }
            private set
            {
                documentPointer = value;
            }
        }

        public hknzye vvxbqd
        {
            get
            {
                return documentKind;
            }
            private set
            {
                documentKind = value;
            }
        }

        public nint? vvxbps
        {
            get
            {
                return secondaryPointer;
            }
            private set
            {
                secondaryPointer = value;
            }
        }

        public IEnumerable<hknzxk> jsaohw
        {
            get
            {
                return attachments;
            }
            private set
            {
                attachments = value;
            }
        }

        public IEnumerable<hknzxo> vvxbpt
        {
            get
            {
                return pages;
            }
            private set
            {
                pages = value;
            }
        }

        public IDictionary<string, object> ybivhs
        {
            get
            {
                return properties;
            }
            private set
            {
                properties = value;
            }
        }

        public hknzxt ybivht
        {
            get
            {
                return settings;
            }
            private set
            {
                settings = value;
            }
        }

        /// <summary>
        /// Rebuilt from the pages on every read, not cached.
        /// </summary>
        public string vvxbpu
        {
            get
            {
                return BuildText();
            }
        }

        public string vvxbpv
        {
            get
            {
                return kindValue;
            }
            set
            {
                kindValue = value;
            }
        }

        public string vvxbpw
        {
            get
            {
                return positionValue;
            }
            set
            {
                positionValue = value;
            }
        }

        public string vvxbpx
        {
            get
            {
                return boxValue;
            }
            set
            {
                boxValue = value;
            }
        }

        public string vvxbpy
        {
            get
            {
                return nameValue;
            }
            set
            {
                nameValue = value;
            }
        }

        public string vvxbpz
        {
            get
            {
                return borderStyleValue;
            }
            set
            {
                borderStyleValue = value;
            }
        }

        public string vvxbqa
        {
            get
            {
                return fileValue;
            }
            set
            {
                fileValue = value;
            }
        }

        public DateTime? vvxbqb
        {
            get
            {
                return modifiedDate;
            }
            set
            {
                modifiedDate = value;
            }
        }

        public DateTime? vvxbqc
        {
            get
            {
                return creationDate;
            }
            set
            {
                creationDate = value;
            }
        }
        /// <summary>
        /// Joins each page's text with Environment.NewLine; for pages with texts "A" and "B" the
        /// result is "A", a newline, then "B", and no pages gives an empty string.
        /// </summary>
        private string BuildText()
        {
            var newLine = Environment.NewLine;
            var pageList = vvxbpt;
            // The delegate lives in a static field, so the first call creates it and later calls,
            // from any instance, reuse it.
            Func<hknzxo, string> selector = TextSelector.Selector;
            if (selector == null)
            {
                selector = new Func<hknzxo, string>(TextSelector.Instance.GetText);
                TextSelector.Selector = selector;
            }

            return string.Join(newLine, pageList.Select(selector));
        }

        [Serializable]
        private sealed class TextSelector
        {
            public static readonly TextSelector Instance = new TextSelector();
            public static Func<hknzxo, string> Selector;

            internal string GetText(hknzxo page) => page.vvxbpu;
        }

        /// <summary>
        /// Every field is overwritten in turn, so passing null resets the document: pointers and
        /// metadata become null, the kind becomes celxgn, and pages and attachments become empty
        /// arrays.
        /// </summary>
        public void qqdarj(hknzym reader)
        {
            {
                source = reader;
                // Settings are taken from the reader first, so a later save through a stream uses
                // the settings that were loaded.
                ybivht = reader?.tmbkmi;
                {
                    nint? item;
                    hknzye? item2;
                    // A null tuple leaves both the pointer and the kind null; the kind then gets
                    // its default below.
                    var info = reader != null ? reader.oamiir() : null;
                    if (info == null)
                    {
                        item = null;
                        item2 = null;
                    }
                    else
                    {
                        item = info.Item1;
                        item2 = info.Item2;
                    }
                    ybivhr = item;
                    vvxbqd = item2 == null ? hknzye.celxgn : item2.GetValueOrDefault();
                }
                vvxbps = reader != null ? reader.oamiis(this) : (nint?)null;
                // A new empty dictionary on each load, so properties from an earlier load are
                // dropped.
                ybivhs = new Dictionary<string, object>();
                vvxbpt = reader != null
                    ? reader.oamiiu(this)
                    : null;
                if (vvxbpt == null)
                    vvxbpt = new hknzxo[0];
                // These keys match, one for one, the keys that qqdarm writes, so a load followed
                // by a save carries the same values.
                vvxbpv = reader?.oamiiv<string>(this, "Kind");
                vvxbpw = reader?.oamiiv<string>(this, "Pos");
                vvxbpx = reader?.oamiiv<string>(this, "Box");
                vvxbpy = reader?.oamiiv<string>(this, "N");
                vvxbpz = reader?.oamiiv<string>(this, "BS");
                vvxbqa = reader?.oamiiv<string>(this, "F");
                // Read as DateTime and stored as nullable; with a null reader both dates become
                // null.
                vvxbqb = reader?.oamiiv<DateTime>(this, "ModDate");
                vvxbqc = reader?.oamiiv<DateTime>(this, "CreationDate");
                jsaohw = reader != null ? reader.oamiiw(this) : null;
                if (jsaohw == null)
                    jsaohw = new hknzxk[0];
            }
        }

        /// <summary>
        /// Only records the flag; pages and the source reader are released by qqdark.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
            }
        }

        /// <summary>
        /// Pages are disposed before the source is told through oamiit and then disposed, and the
        /// pointer is cleared last.
        /// </summary>
        public void qqdark()
        {
            foreach (var page in vvxbpt)
            {
                page.Dispose();
            }

            source?.oamiit(this);
            source?.Dispose();
            ybivhr = null;
        }

        /// <summary>
        /// The visitor sees the document before any page. Each page is still passed the visitor
        /// when it is null, and only the document's own call is skipped.
        /// </summary>
        public void tltmqy<T>(hknzyo<T> visitor)
        {
            {
                if (visitor != null)
                    visitor.rglstx((hknzxm)this);
            }
            foreach (var page in vvxbpt)
                ((hknzyp) page).tltmqy(visitor);
        }

        /// <summary>
        /// Writes the eight metadata keys in the same order they are read, then calls vuogwk once
        /// at the end; a null writer writes nothing.
        /// </summary>
        public void qqdarm(hknzyn writer)
        {
            {
                if (writer != null)
                    writer.vuogwl(this, "Kind", vvxbpv);
                writer?.vuogwl(this, "Pos", vvxbpw);
                writer?.vuogwl(this, "Box", vvxbpx);
                writer?.vuogwl(this, "N", vvxbpy);
                writer?.vuogwl(this, "BS", vvxbpz);
                writer?.vuogwl(this, "F", vvxbqa);
                writer?.vuogwl(this, "ModDate", vvxbqb);
                if (writer != null)
                    writer.vuogwl(this, "CreationDate", vvxbqc);
                if (writer != null)
                    writer.vuogwk(this);
            }
        }

        /// <summary>
        /// Renders each page with the same dpi for both axes, 300 unless given, and skips pages
        /// that return no image, so the list keeps page order but may be shorter than the page
        /// count.
        /// </summary>
        public IEnumerable<System.Drawing.Image> qqdarn(int dpi = 300)
        {
            var list = new List<System.Drawing.Image>();
            foreach (var page in vvxbpt)
            {
                var image = page.blkgkp(null, null, dpi, dpi);
                if (image != null)
                    list.Add(image);
            }

            return list;
        }

        /// <summary>
        /// Passes the same text, transform, color and font to every page; when left out, color is
        /// the default System.Drawing.Color value and transform and font are null.
        /// </summary>
        public void qqdaro(string text, System.Drawing.Drawing2D.Matrix transform = null,
            System.Drawing.Color color = default(System.Drawing.Color), System.Drawing.Font font = null)
        {
            foreach (var page in vvxbpt)
                page.qqdaro(text, transform, color, font);
        }
    }
}
