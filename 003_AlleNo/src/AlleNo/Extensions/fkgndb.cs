/*
 * Attribute for classes or properties that carries a required Type, three optional strings and a
 * mode. Each string setter stores an empty value as null, and each getter then returns a fixed
 * default from fkgozf.fmodpk, so clearing a value brings its default back.
 */
using System;

namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    internal sealed class fkgndb : Attribute
    {
        private string firstValue;
        private string secondValue;
        private string thirdValue;

        private readonly Type targetType;
        /// <summary>
        /// Starts from the value cast from fkgozg.fmodpn(0) until bocjmr is assigned.
        /// </summary>
        private fkgndf mode = (fkgndf)fkgozg.fmodpn(0);

        public fkgndb(Type type)
        {
            // A null type throws ArgumentNullException, with the parameter name taken from
            // fkgozf.fmodpk(955217).
            if (type == (Type)null)
            {
                throw new ArgumentNullException(fkgozf.fmodpk(955217));
            }

            targetType = type;
        }

        public Type bocjmn => targetType;

        public string bocjmo
        {
            get
            {
                string result = firstValue;
                if (result == null)
                {
                    result = fkgozf.fmodpk(955224);
                }

                return result;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = null;
                }

                firstValue = value;
            }
        }

        /// <summary>
        /// bocjmp is backed by thirdValue and bocjmq by secondValue, so the property order does not
        /// follow the field names.
        /// </summary>
        public string bocjmp
        {
            get
            {
                string result = thirdValue;
                if (result == null)
                {
                    result = fkgozf.fmodpk(955228);
                }

                return result;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = null;
                }

                thirdValue = value;
            }
        }

        public string bocjmq
        {
            get
            {
                string result = secondValue;
                if (result == null)
                {
                    result = fkgozf.fmodpk(955237);
                }

                return result;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = null;
                }

                secondValue = value;
            }
        }

        public fkgndf bocjmr { get => mode; set => mode = value; }
    }
}
