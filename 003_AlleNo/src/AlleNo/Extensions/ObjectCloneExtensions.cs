/*
 * Deep-copies an object graph by reflection. DeepClone rejects a null root, and CloneObject
 * recurses through array elements and through the fields declared at each level of the type's
 * inheritance chain, returning primitives, enums and strings unchanged.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
	internal static class ObjectCloneExtensions
	{
		public static T DeepClone<T>(T original)
		{
			if ((object)original == null)
			{
				throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(84939), qqytdz.bvtfwh(1841)));
			}
			return (T)CloneObject(original);
		}

		private static object CloneObject(object source)
		{
			if (source == null)
			{
				return null;
			}
			Type type = source.GetType();
			if (type.IsPrimitive || type.IsEnum || type == typeof(string))
			{
				return source;
			}
			if (type.IsArray)
			{
				Type elementType = type.GetElementType();
				Array sourceArray = source as Array;
				Array copiedArray = Array.CreateInstance(elementType, sourceArray.Length);
				for (int index = 0; index < sourceArray.Length; index++)
				{
					copiedArray.SetValue(CloneObject(sourceArray.GetValue(index)), index);
				}
				return copiedArray;
			}
			if (!type.IsClass && !type.IsValueType)
			{
				return source;
			}
			// For classes this needs a parameterless constructor; value types always have one.
			object clone = Activator.CreateInstance(source.GetType());
			// DeclaredOnly makes each level yield only its own fields, so walking BaseType reaches
			// base-class fields without repeats.
			for (Type declaring = type; declaring != null; declaring = declaring.BaseType)
			{
				FieldInfo[] fields = declaring.GetFields((BindingFlags)qqytdz.bvtfwh(574) | BindingFlags.DeclaredOnly);
				for (int index = 0; index < fields.Length; index++)
				{
					FieldInfo field = fields[index];
					object fieldValue = field.GetValue(source);
					// Null fields are skipped, keeping whatever the constructor assigned.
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
