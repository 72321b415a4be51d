/*
 * Shared base for method and property nodes, holding parameter nodes, parameter types, a return
 * type, a body and modifier flags. It also keeps per-parameter arrays for by-ref, default-value
 * and marshaling data that stay index-aligned with ParameterTypes. Assigning ParameterTypes sizes
 * all of those arrays, so it must come before any SetByRef, SetDefaultValue or SetMarshalAs call,
 * and the matching getters read back by the same index.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    internal abstract class FunctionNode : ContainerNode
    {
        /// <summary>
        /// Created empty by the constructor, and the private setter is used nowhere else; this list
        /// is independent of the per-parameter arrays, which only ParameterTypes sizes.
        /// </summary>
        public List<fkglpm> Parameters
        {
            get
            {
                return this.parameters;
            }
            private set
            {
                this.parameters = value;
            }
        }

        public FunctionNode()
        {
            this.Parameters = new List<fkglpm>();
        }

        public fkgluh ParameterTypes
        {
            get
            {
                return this.parameterTypes;
            }
            // Each assignment reallocates every per-parameter array at the new count, so by-ref,
            // default-value and marshaling data recorded earlier is discarded; a null value throws
            // when dnsxxu is read.
            set
            {
                this.parameterTypes = value;
                int count = value.dnsxxu;
                if (count != 0)
                {
                    // All six arrays get the same length, so one index addresses the same
                    // parameter in each.
                    this.byRefFlags = new bool[count];
                    this.defaultValueFlags = new bool[count];
                    this.defaultValues = new fkglqa[count];
                    this.defaultValueTypes = new fkglug[count];
                    this.marshalFlags = new bool[count];
                    this.marshalTypes = new UnmanagedType[count];
                    return;
                }
                // With zero parameters the shared empty arrays are used rather than allocating new
                // ones.
                this.byRefFlags = (this.defaultValueFlags = (this.marshalFlags = Array.Empty<bool>()));
                this.defaultValues = Array.Empty<fkglqa>();
                this.defaultValueTypes = Array.Empty<fkglug>();
                this.marshalTypes = Array.Empty<UnmanagedType>();
            }
        }

        /// <summary>
        /// Before ParameterTypes is first set, byRefFlags is null and every index gets the
        /// fkgozg.fmodpn(1)-derived result; afterwards an index outside the parameter count throws
        /// IndexOutOfRangeException.
        /// </summary>
        public bool IsByRef(int index)
        {
            bool result;
            if (this.byRefFlags == null)
            {
                result = (fkgozg.fmodpn(1) != 0);
            }
            else
            {
                result = this.byRefFlags[index];
            }
            return result;
        }

        /// <summary>
        /// Throws NullReferenceException if ParameterTypes has not been set, since byRefFlags is
        /// still null.
        /// </summary>
        public void SetByRef(int index)
        {
            this.byRefFlags[index] = (fkgozg.fmodpn(0) != 0);
        }

        /// <summary>
        /// Reads byRefFlags from index fkgozg.fmodpn(1) in steps of fkgozg.fmodpn(0) and returns
        /// the fmodpn(0)-derived result at the first set flag; with no array or no set flag it
        /// returns the fmodpn(1)-derived result.
        /// </summary>
        public bool HasByRef()
        {
            if (this.byRefFlags == null)
            {
                return fkgozg.fmodpn(1) != 0;
            }
            for (int i = fkgozg.fmodpn(1); i < this.byRefFlags.Length; i += fkgozg.fmodpn(0))
            {
                if (this.byRefFlags[i])
                {
                    return fkgozg.fmodpn(0) != 0;
                }
            }
            return fkgozg.fmodpn(1) != 0;
        }

        /// <summary>
        /// Like the other indexed accessors, this needs ParameterTypes set and the index within its
        /// count.
        /// </summary>
        public bool HasDefaultValue(int index)
        {
            return this.defaultValueFlags[index];
        }

        /// <summary>
        /// Records the flag, value and value type for one parameter in parallel arrays at the same
        /// index, where GetDefaultValue and GetDefaultValueType read them back.
        /// </summary>
        public void SetDefaultValue(int index, fkglug type, fkglqa value)
        {
            this.defaultValueFlags[index] = (fkgozg.fmodpn(0) != 0);
            this.defaultValues[index] = value;
            this.defaultValueTypes[index] = type;
        }

        public fkglqa GetDefaultValue(int index)
        {
            return this.defaultValues[index];
        }

        public fkglug GetDefaultValueType(int index)
        {
            return this.defaultValueTypes[index];
        }

        private bool HasMarshalAs(int index)
        {
            return this.marshalFlags[index];
        }

        public void SetMarshalAs(int index, UnmanagedType type)
        {
            this.marshalFlags[index] = (fkgozg.fmodpn(0) != 0);
            this.marshalTypes[index] = type;
        }

        private UnmanagedType GetMarshalAs(int index)
        {
            return this.marshalTypes[index];
        }

        /// <summary>
        /// With no marshaling recorded for the index, the fmodpn(1)-derived result is returned;
        /// otherwise the recorded UnmanagedType is compared as an int with three fkgozg.fmodpn
        /// codes.
        /// </summary>
        public bool IsSpecialMarshaling(int index)
        {
            if (this.HasMarshalAs(index))
            {
                UnmanagedType type = this.GetMarshalAs(index);
                // The first two codes share one fixed result, and only the third decides by
                // equality.
                if ((int)type == fkgozg.fmodpn(393) || (int)type == fkgozg.fmodpn(394))
                {
                    return fkgozg.fmodpn(0) != 0;
                }
                return (int)type == fkgozg.fmodpn(47);
            }
            return fkgozg.fmodpn(1) != 0;
        }

        public TypeNode GetDeclaringType()
        {
            return this.nbgwli as TypeNode;
        }

        /// <summary>
        /// A node whose nbgwlh is null counts as anonymous.
        /// </summary>
        public bool IsAnonymous()
        {
            return this.nbgwlh == null;
        }

        public uint Attributes;

        public bool IsStatic;

        public bool IsVirtual;

        public bool IsHidden;

        public bool IsAbstract;

        public bool IsOverride;

        private List<fkglpm> parameters;

        private bool[] byRefFlags;

        private bool[] defaultValueFlags;

        private fkglqa[] defaultValues;

        private fkglug[] defaultValueTypes;

        private bool[] marshalFlags;

        private UnmanagedType[] marshalTypes;

        public fkglun Body;

        public fkglug ReturnType;

        private fkgluh parameterTypes;
    }
}
