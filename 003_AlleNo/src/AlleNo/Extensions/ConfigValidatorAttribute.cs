/*
 * Marks a property with a ConfigValidator subtype. The constructor checks that type,
 * ValidatorInstance creates a new validator through mafjct.CreateInstance on every read, and
 * SetOwnerType keeps the first non-null owner type.
 */
using System;

namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Property)]
    internal class ConfigValidatorAttribute : Attribute
    {
        /// <summary>
        /// This constructor leaves validatorType null, so ValidatorInstance would have no type
        /// unless a subclass overrides it.
        /// </summary>
        protected ConfigValidatorAttribute()
        {
        }

        public ConfigValidatorAttribute(Type validator)
        {
            if (validator == null)
            {
                throw new ArgumentNullException(maflmp.lhgapx(956406));
            }
            // ConfigValidator itself and any type derived from it pass this check. Any other type
            // throws ArgumentException.
            if (!typeof(ConfigValidator).IsAssignableFrom(validator))
            {
                throw new ArgumentException(mafiva.pntsux(mafiva.wengsh, maflmp.lhgapx(956392)));
            }
            validatorType = validator;
        }

        public virtual ConfigValidator ValidatorInstance
        {
            get
            {
                return (ConfigValidator)mafjct.CreateInstance(ValidatorType);
            }
        }

        public Type ValidatorType
        {
            get
            {
                return validatorType;
            }
        }

        internal void SetOwnerType(Type type)
        {
            if (type == null)
            {
                return;
            }
            // The first non-null type wins. Later calls and null arguments leave ownerType
            // unchanged.
            if (ownerType == null)
            {
                ownerType = type;
            }
        }

        internal Type ownerType;

        private readonly Type validatorType;
    }
}
