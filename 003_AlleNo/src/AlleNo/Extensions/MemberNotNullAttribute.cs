/*
 * Attribute for methods and properties, repeatable, that holds a list of member names.
 */
using System;
namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    internal sealed class MemberNotNullAttribute : Attribute
    {
        private readonly string[] members;
        public MemberNotNullAttribute(string member)
        {
            // Builds the array from the single name; both its size and the slot written come from
            // qqytdz.bvtfwh.
            string[] array = new string[qqytdz.bvtfwh(0)];
            array[qqytdz.bvtfwh(1)] = member;
            this.members = array;
        }
        public MemberNotNullAttribute(params string[] members)
        {
            // The params array is stored as passed, and Members returns that same array instance.
            this.members = members;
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
