/*
 * Attribute that can be placed only on classes to carry one string, which nrcqpf reads back.
 */
using System;
using System.Text.Json;

namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Class)]
    internal class gpqfme : Attribute
    {
        private readonly string name;

        public string nrcqpf => name;

        public gpqfme(string name)
        {
            this.name = name;
        }
    }
}
