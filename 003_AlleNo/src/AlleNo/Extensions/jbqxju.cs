/*
 * Holds one module record (a name, two version bytes, several integer and long fields, a GUID, a
 * byte payload, and a parent link with a child list) and moves it to and from a fixed binary
 * layout. kigwro reads the fields from a BinaryReader, and kigwrp writes them back in the same
 * order. Any field added to one must therefore be added to the other at the same position.
 * CompareTo orders records by name length first, then case-insensitively character by character.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AlleNo.Extensions
{
    internal class jbqxju : IComparable<jbqxju>
    {
        internal string pewjci
        {
            get { return name; }
            set { name = value; }
        }

        internal byte pewjcj
        {
            get { return majorVersion; }
            set { majorVersion = value; }
        }

        internal byte pewjck
        {
            get { return minorVersion; }
            set { minorVersion = value; }
        }

        internal jbqxju pewjcl
        {
            get { return parent; }
            set { parent = value; }
        }

        internal List<jbqxju> pewjcm
        {
            get { return modules; }
            set { modules = value; }
        }

        internal int pewjcn
        {
            get { return helpContext; }
            set { helpContext = value; }
        }

        internal Guid pewjco
        {
            get { return id; }
            set { id = value; }
        }

        internal int pewjcp
        {
            get { return version; }
            set { version = value; }
        }

        internal int pewjcq
        {
            get { return size; }
            set { size = value; }
        }

        internal int pewjcr
        {
            get { return objectId; }
            set { objectId = value; }
        }

        internal long pewjcs
        {
            get { return helpTopic; }
            set { helpTopic = value; }
        }

        internal long pewjct
        {
            get { return cookie; }
            set { cookie = value; }
        }

        internal int pewjcu
        {
            get { return flags; }
            set { flags = value; }
        }

        internal long pewjcv
        {
            get { return offset; }
            set { offset = value; }
        }

        internal byte[] pewjcw
        {
            get { return data; }
            set { data = value; }
        }

        private string name;

        private byte majorVersion;

        private byte minorVersion;

        private jbqxju parent;

        private List<jbqxju> modules;

        private int helpContext;

        private Guid id;

        private int version;

        private int size;

        private int objectId;

        private long helpTopic;

        private long cookie;

        private int flags;

        private long offset;

        private byte[] data;

        internal bool flowkd;

        /// <summary>
        ///     Initializes a new instance of the <see cref="jbqxju" /> class.
        /// </summary>
        internal jbqxju()
        {
            // Starting with an empty child list lets callers add to pewjcm without a null check;
            // the name, parent and payload fields still start null.
            pewjcm = new List<jbqxju>();
        }

        /// <summary>
        /// Reads one record from the reader's current position, so the stream must already sit at
        /// the start of a record. The payload pewjcw and the parent and child links are not
        /// touched.
        /// </summary>
        internal void kigwro(BinaryReader reader)
        {
            // The name occupies a fixed-width field of jbqxkp.btadoh(13) bytes, read whole even
            // when the name is shorter, so the fields after it always start at the same offset.
            byte[] nameBytes = reader.ReadBytes(jbqxkp.btadoh(13));
            Int16 nameLength = reader.ReadInt16();
            // When the stored length is zero or negative the name is left unchanged, which for a
            // new instance means null.
            if (nameLength > 0)
            {
                // The stored length counts jbqxkp.btadoh(5) bytes beyond the name, so they are
                // subtracted to get the UTF-16 byte count to decode; kigwrp adds the same amount
                // when writing.
                pewjci = Encoding.Unicode.GetString(nameBytes, 0, nameLength - jbqxkp.btadoh(5));
            }

            // Minor version is stored before major version, and kigwrp keeps this order.
            pewjck = reader.ReadByte();
            pewjcj = reader.ReadByte();
            pewjcp = reader.ReadInt32();
            pewjcq = reader.ReadInt32();
            pewjcn = reader.ReadInt32();
            
                // The GUID is read in its 16-byte form, matching Guid.ToByteArray in kigwrp.
                pewjco = new Guid(reader.ReadBytes(16));
            

            pewjcr = reader.ReadInt32();
            pewjcs = reader.ReadInt64();
            pewjct = reader.ReadInt64();
            pewjcu = reader.ReadInt32();
            pewjcv = reader.ReadInt64();
        }

        /// <summary>
        ///     Serializes this module.
        /// </summary>
        /// <param name="writer"></param>
        internal void kigwrp(BinaryWriter writer)
        {
            // pewjci must be set, and its encoded bytes must fit the fixed field: the padding size
            // below is the field width minus the name bytes, and a negative array size cannot be
            // allocated.
            byte[] nameBytes = Encoding.Unicode.GetBytes(pewjci);
            writer.Write(nameBytes);
            // Zero bytes pad the name out to the full field width, so the layout matches what
            // kigwro expects.
            writer.Write(new byte[jbqxkp.btadoh(13) - nameBytes.Length]);
            writer.Write((Int16)(nameBytes.Length + jbqxkp.btadoh(5)));
            writer.Write(pewjck);
            writer.Write(pewjcj);
            writer.Write(pewjcp);
            writer.Write(pewjcq);
            writer.Write(pewjcn);
            writer.Write(pewjco.ToByteArray());
            writer.Write(pewjcr);
            writer.Write(pewjcs);
            writer.Write(pewjct);
            writer.Write(pewjcu);
            writer.Write(pewjcv);
        }

        public override string ToString()
        {
            return pewjci;
        }

        /// <summary>
        /// Example: "ab" sorts before "Abc" because it is shorter. "abc" and "ABD" have equal
        /// length, so the uppercased characters decide, and 'C' &lt; 'D' gives -1. Both names must
        /// be non-null.
        /// </summary>
        public int CompareTo(jbqxju other)
        {
            if (pewjci.Length < other.pewjci.Length)
            {
                return -1;
            }

            if (pewjci.Length > other.pewjci.Length)
            {
                return 1;
            }


            // Uppercasing both names with the invariant culture makes names that differ only in
            // case compare equal, returning 0 below.
            string thisName = pewjci.ToUpperInvariant();
            string otherName = other.pewjci.ToUpperInvariant();

            // Indexing otherName with k cannot run past its end, because the length checks above
            // leave both strings the same length.
            for (int k = 0; k < thisName.Length; k++)
            {
                if (thisName[k] < otherName[k])
                {
                    return -1;
                }

                if (thisName[k] > otherName[k])
                {
                    return 1;
                }
            }


            return 0;
        }
    }
}
