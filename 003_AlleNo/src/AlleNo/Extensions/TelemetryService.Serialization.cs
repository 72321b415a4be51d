/*
 * Turns method arguments and object properties into a flat dictionary of reduced values used for
 * telemetry keys and entries. ExtractParameters pairs each declared parameter with its positional
 * argument, expanding complex types through ExtractProperties and reducing other values through
 * SerializeParameter. ExtractProperties walks the public properties, honours both System.Text.Json
 * and Newtonsoft ignore and name attributes, and reduces each value the same way. Raw argument
 * contents are thus replaced by flags, enum names or presence checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json.Serialization;

namespace AlleNo.Extensions;

internal partial class TelemetryService
{
    #region Private Methods

    /// <summary>
    /// Builds a dictionary with serialized values of the method parameters.
    /// </summary>
    public Dictionary<string, object?> ExtractParameters(MethodBase method, params object?[] parameters)
    {
        var args = new Dictionary<string, object?>();
        var @params = method.GetParameters();
        for (int i = 0; i < @params.Length; i++)
        {
            var parameterInfo = @params[i];
            var paramName = parameterInfo.Name;
            var type = parameterInfo.ParameterType;
            // A null array, or an argument position beyond the supplied array, counts as null, and
            // a null argument adds no key at all.
            var param = parameters is not null && i < parameters.Length ? parameters[i] : null;
            if (param is not null)
            {
                if (IsComplexType(type))
                {
                    // Properties are stored under their own names, not prefixed with the parameter
                    // name, so two complex parameters sharing a property name overwrite each other
                    // and the later one wins.
                    AddProperties(type, param, args, paramName);
                }
                else
                {
                    args[paramName] = SerializeParameter(param);
                }
            }
        }
        return args;
    }

    /// <summary>
    /// Copies the extracted properties of an object into the arguments.
    /// </summary>
    private static void AddProperties(Type type, object instance, Dictionary<string, object?> args, string? nameOverride)
    {
        var dictionary = ExtractProperties(type, instance, nameOverride);
        foreach (var kvp in dictionary)
        {
            args[kvp.Key] = kvp.Value;
        }
    }

    /// <summary>
    /// Build dictionary with property names and values of an object.
    /// </summary>
    public static Dictionary<string, object?> ExtractProperties(Type type, object? instance, string? nameOverride = null)
    {
        var dictionary = new Dictionary<string, object?>();

        if (instance is null)
        {
            return dictionary;
        }
        // Any failure, including a throwing property getter reached through GetPropValue, discards
        // the partial result and returns a single entry keyed by nameOverride or the type name,
        // with the value true.
        try
        {
            PropertyInfo[] properties = type.GetProperties();

            foreach (var property in properties)
            {
                if (IsIgnoredByAttribute(property))
                {
                    continue;
                }

                var name = GetPropName(property);
                var value = GetPropValue(property, instance);

                dictionary[name] = value;
            }
            
        }
        catch (Exception e) { IronSoftware.Logger.Log($"Failed to extract properties - type={type.FullName},\nmessage={e.Message}.", ConsoleColor.Blue); dictionary = new(); dictionary[nameOverride ?? type.Name] = true; }
        return dictionary;
    }

    #endregion

    #region Parameters serialization

    /// <summary>
    /// Reduces a parameter value to an anonymized form.
    /// </summary>
    public static object SerializeParameter(object? value)
    {
        // Case order matters: string implements IEnumerable, so "" gives false and "abc" gives
        // true, while arrays and dictionaries are caught first to use Length or Count. Examples:
        // null gives false, false stays false, an enum value gives its name such as "Png", new
        // int[0] gives false, and 42 gives true.
        return value switch
        {
            null => false,
            bool => value,
            Enum enumValue => enumValue.ToString(),
            Array array => array.Length > 0,
            IDictionary dictionary => dictionary.Count > 0,
            IEnumerable enumerable => enumerable.GetEnumerator().MoveNext(),
            _ => true
        };
    }

    private static bool IsIgnoredByAttribute(PropertyInfo property)
    {
        // A property marked with either library's JsonIgnore is left out of the telemetry
        // entirely.
        return property.GetCustomAttribute<System.Text.Json.Serialization.JsonIgnoreAttribute>() != null
            || property.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() != null;
    }

    private static string GetPropName(PropertyInfo property)
    {
        var systemTextJsonAttributeName = property.GetCustomAttribute<JsonPropertyNameAttribute>();
        var newtonsoftJsonAttribute = property.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();

        // Name precedence is System.Text.Json JsonPropertyName, then Newtonsoft JsonProperty, then
        // the CLR property name.
        return systemTextJsonAttributeName?.Name ?? newtonsoftJsonAttribute?.PropertyName ?? property.Name;
    }

    private static object? GetPropValue(PropertyInfo property, object? instance)
    {
        // A missing instance gives false, matching what SerializeParameter returns for null.
        if (instance is null)
            return false;
        return SerializeParameter(property.GetValue(instance));
    }
    #endregion
}
