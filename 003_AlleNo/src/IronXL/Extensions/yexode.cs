/*
 * Keeps per-parameter state for a member in six parallel arrays, which are all reallocated to
 * roapeu entries whenever hktdts is assigned. Index methods record and read a flag, a type
 * reference with its type info, and an UnmanagedType for each parameter. hktdts must therefore be
 * set before any of them is used. Valid indexes run from zero to roapeu minus one, and other
 * indexes throw IndexOutOfRangeException. The constructor creates Items empty, and zrx gives the
 * yexocx view of the inherited yeyipw.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace IronXL.Extensions
{
    internal abstract class yexode : yexodl
    {
        public List<yexoaj> Items
        {
            get { return items; }

            private set { items = value; }
        }

        public uint yeyiof;
        public bool yeyinr;
        public bool yeyins;
        public bool yeyiog, yeyioh, yeyioi, yeyioj;
        List<yexoaj> items;
        bool[] parameterFlags;
        bool[] hasTypeInfo;
        yexoax[] typeInfos;
        yexogo[] typeReferences;
        bool[] hasMarshalType;
        UnmanagedType[] marshalTypes;
        public yexogy yeyior;
        public yexogf yeyios;
        public yexogo yeyiot;
        yexogp parameters;
        public yexobe yeyinw;
        public yexogp hktdts
        {
            get { return parameters; }
            // Reassigning drops every recorded flag, type reference and marshal type because the
            // arrays are replaced. A null value throws when roapeu is read.
            set
            {
                parameters = value;
                hasTypeInfo = new bool[parameters.roapeu];
                marshalTypes = new UnmanagedType[parameters.roapeu];
                hasMarshalType = new bool[parameters.roapeu];
                parameterFlags = new bool[parameters.roapeu];
                typeReferences = new yexogo[parameters.roapeu];
                typeInfos = new yexoax[parameters.roapeu];
            }
        }

        public yexode()
        {
            this.Items = new List<yexoaj>();
        }

        public bool pqutmm(int index)
        {
            // Before hktdts is set the arrays are null, and this check returns the qobowp(1)
            // result instead of throwing. zrt and the other index methods have no such guard.
            if ((parameterFlags == null ? 0 : 1) == 0)
            {
                return yexryu.qobowp(1) != 0;
            }

            return this.parameterFlags[index];
        }

        public void zrt(int index)
        {
            parameterFlags[index] = (yexryu.qobowp(0) != 0);
        }

        public bool pqutmm()
        {
            if (parameterFlags == null)
            {
                return yexryu.qobowp(1) != 0;
            }

            // Scans the flags with the start and step from yexryu.qobowp and returns at the first
            // set flag.
            for (var i = yexryu.qobowp(1); i < this.parameterFlags.Length; i += yexryu.qobowp(0))
            {
                if (this.parameterFlags[i])
                {
                    return yexryu.qobowp(0) != 0;
                }
            }

            return yexryu.qobowp(1) != 0;
        }

        public bool pqutmn(int index)
        {
            return this.hasTypeInfo[index];
        }

        /// <summary>
        /// Marks the index as having type info and stores both values together, so pqutmn, zru and
        /// zrv stay consistent.
        /// </summary>
        public void pqutmm(int index, yexogo typeReference, yexoax typeInfo)
        {
            this.hasTypeInfo[index] = (yexryu.qobowp(0) != 0);
            this.typeInfos[index] = typeInfo;
            this.typeReferences[index] = typeReference;
        }

        public yexoax zru(int index)
        {
            return typeInfos[index];
        }

        public yexogo zrv(int index)
        {
            return typeReferences[index];
        }

        bool HasMarshalType(int index)
        {
            return this.hasMarshalType[index];
        }

        public void pqutmm(int index, UnmanagedType marshalType)
        {
            this.hasMarshalType[index] = (yexryu.qobowp(0) != 0);
            this.marshalTypes[index] = marshalType;
        }

        UnmanagedType GetMarshalType(int index)
        {
            return this.marshalTypes[index];
        }

        public bool pqutmp(int index)
        {
            // Uses the recorded marshal type when one exists for the index, otherwise the value
            // cast from qobowp(1). The loop runs at most once.
            var defaultValue = yexryu.qobowp(1);
            var marshalType = (UnmanagedType) defaultValue;
            while (HasMarshalType(index))
            {
                marshalType = GetMarshalType(index);
                break;
            }

            // The qobowp(732) value returns qobowp(0) != 0; any other value is compared with
            // qobowp(443).
            if ((int) marshalType != yexryu.qobowp(732))
            {
                return (int) marshalType == yexryu.qobowp(443);
            }

            return yexryu.qobowp(0) != 0;
        }

        public yexocx zrx()
        {
            return yexodt.zsr((yexods) this.yeyipw);
        }

        /// <summary>
        /// Reports whether the inherited yeyipv is null.
        /// </summary>
        public bool pqutmn()
        {
            return this.yeyipv == null;
        }

        public yexobe zry()
        {
            return this.yeyinw;
        }
    }
}
