/*
 * Holds static lookup tables keyed by function name and checks formulas against them.
 * CustomFunctions and NativeFunctions must be assigned before ValidateFunctionName is called, or
 * the lookups throw NullReferenceException. Names are trimmed and upper-cased with the invariant
 * culture before lookup, so keys match only if they are stored in that form.
 */
using System;
using System.Collections.Generic;
using IronSoftware;
using TorteNo.Properties;

namespace AlleNo.Extensions
{
    internal static class CustomFunctionRegistry
    {
        private static Dictionary<string, int[]> customFunctions;
        public static Dictionary<string, int[]> CustomFunctions
        {
            get
            {
                return customFunctions;
            }

            set
            {
                customFunctions = value;
            }
        }

        private static Dictionary<string, string> nativeFunctions;
        public static Dictionary<string, string> NativeFunctions
        {
            get
            {
                return nativeFunctions;
            }

            set
            {
                nativeFunctions = value;
            }
        }

        private static Dictionary<string, bool> multiLineFunctions;
        private static Dictionary<string, bool> MultiLineFunctions
        {
            get
            {
                return multiLineFunctions;
            }

            set
            {
                multiLineFunctions = value;
            }
        }

        public static bool ValidateFunctionName(ldygwm formula, out string error)
        {
            // Removes apostrophes after trimming. The name passes only if it is a key in both
            // CustomFunctions and NativeFunctions, and the first table that lacks it decides which
            // message is logged and returned.
            var name = formula.ynbmgq.ToUpperInvariant().Trim().Replace("'", "");
            if (!CustomFunctions.ContainsKey(name))
            {
                // The log line holds only the resource text, while the returned error message also
                // contains the name.
                Logger.Log(Resources.CustomFunc_Error_SameFunction, ConsoleColor.Red);
                string message = Resources.CustomFunc_Error_SameFunction + name + "";
                error = ldyguw.axyour(formula, message);
                return false;
            }

            if (!NativeFunctions.ContainsKey(name))
            {
                string message = Resources.CustomFunc_Error_SameFunctionNative;
                error = ldyguw.axyour(formula, message);
                Logger.Log(error, ConsoleColor.Red);
                return false;
            }

            error = null;
            return true;
        }

        public static bool ValidateMultiLineUsage(string reference, ldygwm formula, out string error)
        {
            // The context is built on every call, but its flags are read only for multi-line
            // functions.
            var context = new ldygvc(reference, formula);
            if (IsMultiLineFunction(formula))
            {
                // A multi-line function fails unless at least one of the three context flags is
                // set.
                if (!context.onfpjc && !context.onfpiz && !context.onfpjf)
                {
                    string message = formula.ynbmgq + Resources.CustomFunc_MultiLineEvaluations;
                    error = ldyguw.axyour(formula, message);
                    return false;
                }
            }

            error = null;
            return true;
        }

        public static bool IsMultiLineFunction(ldygwm formula)
        {
            // Strips '=' instead of the apostrophes ValidateFunctionName removes; a name missing
            // from the table counts as not multi-line.
            var name = formula.ynbmgq.ToUpperInvariant().Trim().Replace("=", "");
            if (MultiLineFunctions.ContainsKey(name))
            {
                return MultiLineFunctions[name];
            }

            return false;
        }
    }
}
