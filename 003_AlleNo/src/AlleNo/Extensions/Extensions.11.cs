/*
 * Resolves enum members by their DescriptionAttribute text, with a fallback to ordinary name or
 * number parsing, exposes a COM-visible wrapper that forwards key-state, test-mode and version
 * calls to Engine, and defines event arguments that carry automation state between raisers and
 * handlers. ParseEnum depends on GetDescription, which falls back to the member name when no
 * description exists.
 */
using System;
using System.ComponentModel;
using AlleNo.Internal;
using System.Runtime.InteropServices;
using eg.Utilities.Excel;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Internal use only.
    /// </summary>
    internal static class EnumExtensions
    {
        internal static string GetDescription(System.Enum value)
        {
            // Reads the DescriptionAttribute declared on the member's own field; if none is
            // present, the member name is used instead.
            DescriptionAttribute[] customAttributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (customAttributes.Length == 0)
                return value.ToString();
            return customAttributes[0].Description;
        }

        internal static object ParseEnum(Type intoenumtype, string number)
        {
            return ParseEnum(intoenumtype, number, false);
        }

        internal static object ParseEnum(Type intoenumtype, string number, bool ignorecase)
        {
            // Both sides are lowercased, so with ignorecase the input "Open File" matches the
            // description "open file".
            if (ignorecase)
                number = number.ToLower();
            // Descriptions are checked first, in GetValues order, and the first match wins. A
            // description that equals another member's name therefore takes precedence over that
            // name.
            foreach (System.Enum enumVal in System.Enum.GetValues(intoenumtype))
            {
                string description = GetDescription(enumVal);
                string str;
                if (ignorecase)
                    str = description.ToLower();
                else
                    str = description;
                if (str == number)
                    return enumVal;
            }
            // With no description matched, Enum.Parse accepts a member name or a numeric string,
            // and throws ArgumentException when neither matches.
            return System.Enum.Parse(intoenumtype, number, ignorecase);
        }
    }



    /// <summary>
    /// Internal use only.
    /// </summary>
    [ComVisible(true)]
    [Guid("ebc25cf6-9120-4283-b972-0e5520d0000F")]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    internal sealed class TestAutomationEngine
    {
        /// <summary>
        /// Each public method passes its argument straight through to Engine and returns the result
        /// unchanged.
        /// </summary>
        public bool IsCtrlPressed(string dummy)
        {
            return Engine.IsCtrlPressed(dummy);
        }
        public bool IsShiftPressed(string dummy)
        {
            // Unlike the other key checks, this one passes an extra true argument to Engine.
            return Engine.IsShiftPressed(dummy, true);
        }
        public bool IsAltPressed(string dummy)
        {
            return Engine.IsAltPressed(dummy);
        }
        public bool IsAnyPressed(string dummy, string key)
        {
            return Engine.IsAnyPressed(dummy, key);
        }
        public void ToggleTestMode(string dummy)
        {
            Engine.ToggleTestMode(dummy);
        }
        public String GetVersion()
        {
            return Engine.Version.ToString();
        }
    }

    internal class AutomationEventArgs : EventArgs
    {
        int counter;
        bool cancel;
        AutomationState automationState;
        AutomationSemaphore semaphor;
        String macrostart;
        long time;
        long longValue;

        internal AutomationEventArgs() { }
        internal AutomationEventArgs(String macrostart, AutomationSemaphore semaphor)
        {
            this.macrostart = macrostart;
            this.semaphor = semaphor;
        }
        public int Counter
        {
            get { return counter; }
            set { counter = value; }
        }

        public AutomationState State
        {
            get { return automationState; }
            set { automationState = value; }
        }

        public bool Cancel
        {
            get { return cancel; }
            // The flag can only be raised: once any handler sets it to true, later assignments of
            // false leave it true.
            set { cancel |= value; }
        }

        public AutomationSemaphore Semaphor
        {
            get { return semaphor; }
            set { semaphor = value; }
        }

        public String MacroStart
        {
            get { return macrostart; }
            set { macrostart = value; }
        }

        public long Time
        {
            get { return time; }
            set { time = value; }
        }

        public long LongValue
        {
            get { return longValue; }
            set { longValue = value; }
        }
    }
}
