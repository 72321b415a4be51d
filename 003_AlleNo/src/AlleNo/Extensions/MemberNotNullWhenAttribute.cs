/*
 * Repeatable attribute for methods and properties that pairs one boolean with a list of member
 * names. The single-name constructor builds its own array, while the params constructor keeps the
 * caller's array.
 */
using System;
namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    internal sealed class MemberNotNullWhenAttribute : Attribute
    {
        private readonly bool returnValue;
        private readonly string[] members;
        public MemberNotNullWhenAttribute(bool returnValue, string member)
        {
            this.returnValue = returnValue;
            // The array length and the slot that receives member both come from qqytdz.bvtfwh, as
            // in the single-name form of MemberNotNullAttribute.
            string[] array = new string[qqytdz.bvtfwh(0)];
            array[qqytdz.bvtfwh(1)] = member;
            this.members = array;
        }
        public MemberNotNullWhenAttribute(bool returnValue, params string[] members)
        {
            this.returnValue = returnValue;
            // Stored without copying, so Members hands back the caller's own array.
            this.members = members;
        }
        public bool ReturnValue
        {
            get
            {
                return this.returnValue;
            }
        }
        public string[] Members
        {
            get
            {
                return this.members;
            }
        }
    }
}
