/*
 * Class-only attribute that stores one text value given where it is applied and exposes it through
 * Text; unlike SwitchAttribute, it is not sealed.
 */
using System;

namespace AlleNo.Extensions
{
    [AttributeUsage(System.AttributeTargets.Class)]
    internal class TextValueAttribute : Attribute
    {
        private readonly string text;

        public string Text
        {
            get
            {
                return text;
            }
        }

        public TextValueAttribute(string text)
        {
            this.text = text;
        }
    }
}
