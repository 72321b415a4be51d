/*
 * Base for validators: subclasses implement Validate and opt in to types by overriding
 * CanValidate, which by default rejects every type.
 */
using System;

namespace AlleNo.Extensions
{
    internal abstract class ConfigValidator
    {
        public abstract void Validate(object value);

        public virtual bool CanValidate(Type type)
        {
            return false;
        }

        protected ConfigValidator()
        {
        }
    }
}
