/*
 * A changeable esasbr: rcaabp comes from the constructor argument, and rcaaby starts as a fixed
 * fragment. Most other text properties have settable defaults fetched from esasdp.repwcw, while
 * rcaabu, rcaabv and rcaabw are read-only. rcaabn and rcaabo are not stored: each read returns
 * this type's assembly and the current UTC time.
 */
using System;
using System.Reflection;
using IronXL;
namespace AlleNo.Extensions
{
    internal class esasaf : esasbr
    {
        private string productName;
        private string variant;
        /// <summary>
        /// Field initializers run before the constructor body, so these defaults are in place once
        /// construction ends and stay until a setter replaces them.
        /// </summary>
        private string primaryText = esasdp.repwcw(6583);
        private string secondaryText = esasdp.repwcw(6530);
        private string tertiaryText = esasdp.repwcw(6553);
        private string fourthText = esasdp.repwcw(6638);
        private readonly string fifthText = esasdp.repwcw(6651);
        private readonly string sixthText = esasdp.repwcw(6605);
        private readonly string seventhText = esasdp.repwcw(6187);
        private string address = esasdp.repwcw(6202);
        public Assembly rcaabn => typeof(esasaf).Assembly;
        /// <summary>
        /// Evaluated on every access, so two reads can return different times.
        /// </summary>
        public DateTime rcaabo => DateTime.UtcNow;
        public string rcaabp
        {
            get
            {
                return productName;
            }
            set
            {
                productName = value;
            }
        }
        public string rcaaby
        {
            get
            {
                return variant;
            }
            set
            {
                variant = value;
            }
        }
        public string rcaabq
        {
            get
            {
                return primaryText;
            }
            set
            {
                primaryText = value;
            }
        }
        public string rcaabr
        {
            get
            {
                return secondaryText;
            }
            set
            {
                secondaryText = value;
            }
        }
        public string rcaabs
        {
            get
            {
                return tertiaryText;
            }
            set
            {
                tertiaryText = value;
            }
        }
        public string rcaabt
        {
            get
            {
                return fourthText;
            }
            set
            {
                fourthText = value;
            }
        }
        public string rcaabu => fifthText;
        public string rcaabv => sixthText;
        public string rcaabw => seventhText;
        public string rcaabx
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }
        /// <summary>
        /// Stores name without checks, so a null name is kept as is; rcaaby always starts as the
        /// same fragment and can change only through its setter.
        /// </summary>
        public esasaf(string name)
        {
            productName = name;
            variant = esasdp.repwcw(6245);
        }
    }
}
