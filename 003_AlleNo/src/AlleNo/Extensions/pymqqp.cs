/*
 * Both types refuse to work. Each constructor throws PlatformNotSupportedException with the
 * message in pymqqk.mkosfk, so reading the attribute through reflection fails and no subclass of
 * UnsupportedComponent can finish construction.
 */
using System;

namespace AlleNo.Extensions
{
    [global::System.AttributeUsage(global::System.AttributeTargets.Assembly)]
    internal sealed class UnsupportedPlatformAttribute : global::System.Attribute
    {
        public UnsupportedPlatformAttribute()
        {
            throw new global::System.PlatformNotSupportedException(pymqqk.mkosfk);
        }
    }
    internal abstract class UnsupportedComponent : global::System.MarshalByRefObject, global::System.ICloneable, global::System.IDisposable
    {
        public abstract object Clone();

        protected UnsupportedComponent()
        {
            // This base constructor runs before any derived constructor body, so creating any
            // subclass instance throws.
            throw new global::System.PlatformNotSupportedException(pymqqk.mkosfk);
        }

        /// <summary>
        /// Both Dispose overloads are empty and release nothing.
        /// </summary>
        public void Dispose()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        protected internal void SetHandle(global::System.IntPtr handle)
        {
            throw new global::System.PlatformNotSupportedException(pymqqk.mkosfk);
        }
    }
}
