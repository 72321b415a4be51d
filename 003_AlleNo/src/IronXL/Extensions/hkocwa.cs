/*
 * Holds three parts in a mutable holder, and forwards a document-to-stream call to the document
 * itself; neither class keeps state beyond these fields.
 */
namespace IronXL.Extensions
{
    internal sealed class hkocwa
    {
        private hkocuz
            firstPart;
        private hkocve
            secondPart;
        private hknzsi
            thirdPart;
        /// <summary>
        /// Sets only the first two parts, so thirdPart keeps its default until rhndeb is assigned.
        /// </summary>
        public hkocwa(
            hkocuz
            first,
            hkocve
            second)
        {
            firstPart = first;
            secondPart = second;
        }
        internal hkocuz
            rhnddz
        {
            get { return firstPart; }
            set { firstPart = value; }
        }
        internal hkocve
            rhndea
        {
            get { return secondPart; }
            set { secondPart = value; }
        }
        internal hknzsi
            rhndeb
        {
            get { return thirdPart; }
            set { thirdPart = value; }
        }
    }

    internal sealed class hkocwb
        : hkocvv
    {
        /// <summary>
        /// Does no work of its own: it returns whatever document.nioikv reports after writing to
        /// output.
        /// </summary>
        public bool ypjyjh(
            hkocvc document,
            System.IO.Stream output)
        {
            return document.nioikv(output);
        }
    }
}
