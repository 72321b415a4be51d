/*
 * Base for documents stored inside an hkocuz file system, whose subclasses list their own entries
 * through ekkaqr. It opens a file system from a path, checks a stream's leading bytes against a
 * signature, reads the document information lazily, and lists the entries that share a name.
 * Saving runs pccrmr and then the document information's kxrgeq, and only then has the file system
 * write itself to the stream. xracda closes the file system and drops the reference.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace IronXL.Extensions
{
    internal abstract class hkoclq : hkoclr
    {
        public static string bihwfb = hkocxb.eudxrw("", 62542);
        public static string bihwfc = hkocxb.eudxrw("", 57383);
        private hkocuz fileSystem;
        private hkoclx documentInfo;

        public abstract List<hkocvc> ekkaqr();

        protected hkoclq(hkocuz fileSystem) : base(fileSystem)
        {
            this.fileSystem = fileSystem;
        }

        /// <summary>
        /// Failures of type hkocwf from opening are rethrown as IOException, with the original
        /// exception's text as the message.
        /// </summary>
        public static hkocuz didovo(string path)
        {
            try
            {
                return hkocuz.kbsggr(path);
            }
            catch (hkocwf ex)
            {
                throw new IOException(ex.ToString());
            }
        }

        public hkocuz etebdl
        {
            get
            {
                return fileSystem;
            }
        }

        protected hkocvc etebdm
        {
            get
            {
                return pccrmh();
            }
        }

        /// <summary>
        /// Sizes the result from the entry count and resolves each entry through pccrmh().gqbqkz;
        /// the finally block disposes the enumerator even when a lookup throws.
        /// </summary>
        protected hkocvc[] didovp(string name)
        {
            hkocvh entries = pccrmh().mwiooy(name);
            hkocvc[] array = new hkocvc[entries.cuussb];
            int index = hkocwy.eudxrm(1);
            IEnumerator<hkocvg> enumerator = entries.wkalsq();
            try
            {
                while (enumerator.MoveNext())
                {
                    hkocvg current = enumerator.Current;
                    array[index] = pccrmh().gqbqkz(current);
                    index += hkocwy.eudxrm(0);
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
            return array;
        }

        /// <summary>
        /// Reads a fixed-size header, moves the stream back, and returns true only if four header
        /// bytes match hkobtg.fvdjdn at the same positions.
        /// </summary>
        public static bool didovq(Stream stream)
        {
            byte[] header = new byte[hkocwy.eudxrm(5)];
            hkobpg.jxtoyj(stream, header);
            // An hkobpx stream steps back by the number of bytes read; any other stream is set to
            // the absolute position hkocwy.eudxrm(1).
            if (stream is hkobpx)
            {
                ((hkobpx)stream).Position -= hkocwy.eudxrm(5);
            }
            else
            {
                stream.Position = hkocwy.eudxrm(1);
            }
            return header[hkocwy.eudxrm(1)] == hkobtg.fvdjdn[hkocwy.eudxrm(1)] && header[hkocwy.eudxrm(3)] == hkobtg.fvdjdn[hkocwy.eudxrm(3)] && header[hkocwy.eudxrm(0)] == hkobtg.fvdjdn[hkocwy.eudxrm(0)] && header[hkocwy.eudxrm(4)] == hkobtg.fvdjdn[hkocwy.eudxrm(4)];
        }

        /// <summary>
        /// Built on first use and cached; if the constructor throws, the exception is wrapped in
        /// hkocls and the field stays null, so a later call tries again.
        /// </summary>
        public hkoclx didovr()
        {
            if (documentInfo == null)
            {
                try
                {
                    documentInfo = new hkoclx(fileSystem);
                }
                catch (Exception ex)
                {
                    throw new hkocls(ex);
                }
            }
            return documentInfo;
        }

        /// <summary>
        /// If pccrmv throws hkocup, it is rethrown as hkocls and xmxesz does not run.
        /// </summary>
        protected void didovs(hkoclt writer)
        {
            Dictionary<hkocvc, hkoclr> dictionary = new Dictionary<hkocvc, hkoclr>();
            try
            {
                pccrmv(writer, dictionary);
            }
            catch (hkocup ex)
            {
                throw new hkocls(ex);
            }
            xmxesz();
            dictionary.Clear();
        }

        /// <summary>
        /// Closing twice is harmless, because the field is set to null and the null check skips the
        /// second call; kbsgig picks between kbsgha and kbsghb.
        /// </summary>
        public void xracda()
        {
            if (fileSystem != null)
            {
                if ((int)fileSystem.kbsgig() != 0)
                {
                    fileSystem.kbsgha();
                }
                else
                {
                    fileSystem.kbsghb();
                }
                fileSystem = null;
            }
        }

        /// <summary>
        /// The document information is loaded and kxrgeq runs on it before the file system writes
        /// itself to the stream.
        /// </summary>
        public void xracbm(Stream stream)
        {
            List<hkocvc> list = new List<hkocvc>();
            pccrmr(list);
            list.Clear();
            didovr().kxrgeq();
            etebdl.kbsgij(stream);
        }
    }
}
