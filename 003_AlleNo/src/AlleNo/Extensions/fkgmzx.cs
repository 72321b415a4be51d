/*
 * Validation attribute that checks that a property's value equals another property, named in the
 * constructor, on the same object. yxjvlz finds that property by reflection on
 * validationContext.glicdr and reads it from validationContext.glicdq. It returns null on a match
 * and a ValidationResult with formatted error text on a mismatch. The other property's display
 * name is resolved on the first mismatch and then cached in ymbuif.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    internal sealed class fkgmzx : ValidationAttribute
    {
        private readonly string otherProperty;

        private string otherPropertyDisplayName;

        public override bool RequiresValidationContext => AlleNo.Extensions.fkgozg.fmodpn(0) != 0;

        public string ymbuie => otherProperty;

        public string ymbuif
        {
            get
            {
                return otherPropertyDisplayName;
            }
            internal set
            {
                otherPropertyDisplayName = value;
            }
        }

        public fkgmzx(string otherProperty)
            : base(fkgmzv.jgqxul)
        {
            // Only null is rejected here; the name is not checked against any type until
            // validation.
            if (otherProperty == null)
            {
                throw new ArgumentNullException(fkgozf.fmodpk(967696));
            }

            this.otherProperty = otherProperty;
        }

        /// <summary>
        /// Fills the error template uebeaq with the validated member's name and the other
        /// property's display name, using its raw name until a display name is set.
        /// </summary>
        public override string vjbykq(string name)
        {
            return string.Format(CultureInfo.CurrentCulture, uebeaq, name, ymbuif ?? ymbuie);
        }

        protected override ValidationResult yxjvlz(object value, fkgnba validationContext)
        {
            // A missing property gives a validation failure rather than an exception; an indexed
            // property throws ArgumentException instead.
            PropertyInfo propertyInfo = validationContext.glicdr.GetRuntimeProperty(ymbuie);
            if ((object)propertyInfo == null)
            {
                return new ValidationResult(string.Format(CultureInfo.CurrentCulture, fkgmzv.jgqxum, ymbuie));
            }

            if (propertyInfo.GetIndexParameters().Any())
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, fkgmzv.jgqxuk, validationContext.glicdr.FullName, ymbuie));
            }

            // object.Equals treats two nulls as equal and otherwise calls value's own Equals.
            object otherValue = propertyInfo.GetValue(validationContext.glicdq, null);
            if (!object.Equals(value, otherValue))
            {
                // Stored on the attribute instance, so later mismatches reuse this name without
                // reflecting again.
                if (ymbuif == null)
                {
                    ymbuif = GetDisplayName(propertyInfo);
                }

                return new ValidationResult(vjbykq(validationContext.glicds));
            }

            return null;
        }

        private string GetDisplayName(PropertyInfo property)
        {
            // The first fkgnac attribute supplies the name through koytyg; without one, the raw
            // property name is used.
            IEnumerable<Attribute> customAttributes = CustomAttributeExtensions.GetCustomAttributes(property, AlleNo.Extensions.fkgozg.fmodpn(0) != 0);
            fkgnac displayAttribute = customAttributes.OfType<fkgnac>().FirstOrDefault();
            if (displayAttribute != null)
            {
                return displayAttribute.koytyg();
            }

            return ymbuie;
        }
    }
}
