/*
 * Copies an object graph by reflection: DeepClone rejects a null root and casts the result of
 * CloneObject, which recurses through array elements and instance fields.
 */
using System;
using System.Reflection;

namespace IronXL.Extensions
{
    internal static class ObjectCloner
    {
        public static T DeepClone<T>(T apo)
        {
            var a = apo != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1);
            if (a == 0)
            {
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("pibpmq", 63347), hkocwy.eudxrm(1071)));
            }

            return (T)CloneObject(apo);
        }
        private static object CloneObject(object app)
        {
            if (app == null)
            {
                return null;
            }

            // Primitives, enums and strings come back as the same reference. Arrays get a new
            // array of equal element type and length, with each element cloned. Other objects get
            // a fresh instance whose fields are filled from the source.
            var type = app.GetType();
            if (type.IsPrimitive || type.IsEnum || type == typeof(string))
            {
                return app;
            }

            if (type.IsArray)
            {
                var elementType = type.GetElementType();
                var source = app as Array;
                var copy = Array.CreateInstance(elementType, source.Length);
                for (var index = hkocwy.eudxrm(1); index < source.Length; index += hkocwy.eudxrm(0))
                {
                    copy.SetValue(CloneObject(source.GetValue(index)), index);
                }
                return copy;
            }

            if (!type.IsClass && !type.IsValueType)
            {
                return app;
            }

            // For class types Activator.CreateInstance needs a public parameterless constructor;
            // value types always have one.
            var clone = Activator.CreateInstance(app.GetType());
            // Each level of the hierarchy is read with DeclaredOnly, so a field is visited once,
            // by the type that declares it.
            for (var declaring = type; declaring != null; declaring = declaring.BaseType)
            {
                var fields = declaring.GetFields((BindingFlags)hkocwy.eudxrm(102) | BindingFlags.DeclaredOnly);
                for (var index = hkocwy.eudxrm(1); index < fields.Length; index += hkocwy.eudxrm(0))
                {
                    var field = fields[index];
                    var fieldValue = field.GetValue(app);
                    // Null source fields are skipped, leaving whatever value the new instance's
                    // constructor set.
                    if (fieldValue != null)
                    {
                        field.SetValue(clone, CloneObject(fieldValue));
                    }
                }
            }
            return clone;
        }
    }
}
