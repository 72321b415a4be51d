using System.Linq;
using System.Text.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Encodings a uniquefied stack trace can be converted to.
    /// </summary>
    internal enum StackTraceEncoding
    {
        /// <summary>
        /// Hex is value 0, so a StackTraceEncoding that is never set means Hex.
        /// </summary>
        Hex,
        /// <summary>
        /// Base64 is value 1. Reordering members changes the number behind each name.
        /// </summary>
        Base64
    }

    /// <summary>
    /// Helpers for dealing with exceptions
    /// </summary>
    internal interface IExceptionHelper
    {
        /// <summary>
        /// Builds a relative source reference off an assembly
        /// and a supplied file path.
        /// </summary>
        /// <param name="filePath">The file path that has some relation to the assembly.</param>
        /// <param name="assembly">The assembly.</param>
        /// <returns>A relative path suitable for storing in an ExceptionRecord.</returns>
        string GetSourceReference(string filePath, System.Reflection.Assembly assembly);

        /// <summary>
        /// Converts a stack trace into an encoded uniquefied string that can identify where
        /// an exception has occured.
        /// </summary>
        /// <param name="stackTrace">The stack trace from an exception.</param>
        /// <param name="assemblyName">The assembly the exception was thrown in.</param>
        /// <param name="encoding">The type of encoding the stack trace will be converted to.</param>
        /// <returns>An encoded uniquefied stack trace.</returns>
        string GetStackTraceHash(string stackTrace, string assemblyName, StackTraceEncoding encoding);
    }
}
