/*
 * Describes a field as a node that keeps its type in the inherited nbgwjt slot and carries the
 * reflected FieldInfo plus static, read-only and constant flags.
 */
using System.Reflection;

namespace AlleNo.Extensions
{
    internal sealed class FieldNode : fkglsl
    {
        public void SetFieldType(fkglug type)
        {
            this.nbgwjt = type;
        }

        public fkglug GetFieldType()
        {
            return this.nbgwjt;
        }

        /// <summary>
        /// The parent the field was added to, when that parent is a TypeNode; null for any other
        /// parent.
        /// </summary>
        public TypeNode GetDeclaringType()
        {
            return this.nbgwli as TypeNode;
        }

        public EventNode GetEvent()
        {
            // Passes this node's nbgwlh and its declaring type to fkglsg.spntli and returns the
            // result only when it is an EventNode, otherwise null.
            return fkglsg.spntli(this.nbgwlh, this.GetDeclaringType(), (fkglsh)((long)fkgozg.fmodpn(354))) as EventNode;
        }

        public bool IsStatic;

        public bool IsReadOnly;

        public bool IsConstant;

        public FieldInfo FieldInfo;
    }
}
