/*
 * Class deriving from MarshalByRefObject and implementing ICloneable, IDisposable and
 * ISerializable, with constructor overloads whose first argument is a yexrhb, a yexrhc or a
 * string, followed by optional float, yexrhd, yexrhf, byte and bool arguments. Every constructor
 * throws PlatformNotSupportedException, so construction never hands back an instance. The static
 * factories FormatR, Hit and both Element overloads throw as well. Most members throw the same
 * way; the exceptions are Dispose, which is empty, and the get-only auto-properties IsSystemColor,
 * A, IsEmpty and DataBA, which return their backing values.
 */
using IronXL.Extensions;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace IronXL.Extensions
{
    internal sealed class yexrhb : MarshalByRefObject, ICloneable, IDisposable, ISerializable
    {
        /// <summary>
        /// Takes another yexrhb and a yexrhd; it throws before reading either, so a null val gives
        /// PlatformNotSupportedException rather than an argument error.
        /// </summary>
        public yexrhb(yexrhb val, yexrhd settings)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        /// <summary>
        /// The yexrhc-first overloads, through the one taking val, alpha and data, throw at once,
        /// so no float value, even zero or NaN, ever reaches a check.
        /// </summary>
        public yexrhb(yexrhc val, float factor)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public yexrhb(yexrhc val, float factor, yexrhd settings)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public yexrhb(yexrhc val, float alpha, yexrhd settings, yexrhf data)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public yexrhb(yexrhc val, float alpha, yexrhd settings, yexrhf data, byte select)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public yexrhb(yexrhc val, float alpha, yexrhd settings, yexrhf data, byte select, bool full)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public yexrhb(yexrhc val, float alpha, yexrhf data)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        /// <summary>
        /// The string-first overloads repeat the yexrhc-first parameter lists one for one and throw
        /// the same way, so a null or empty string changes nothing.
        /// </summary>
        public yexrhb(string val, float alpha)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public yexrhb(string val, float alpha, yexrhd settings)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public yexrhb(string val, float alpha, yexrhd settings, yexrhf data)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public yexrhb(string val, float alpha, yexrhd settings, yexrhf data, byte select)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public yexrhb(string val, float alpha, yexrhd settings, yexrhf data, byte select, bool full)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public yexrhb(string val, float alpha, yexrhf data)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        /// <summary>
        /// Get-only auto-property, so only a constructor could assign it; reading it does not
        /// throw, unlike most members here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsSystemColor
        {
            get;
        }
        /// <summary>
        /// Definition's getter throws, so the yexrhc passed to a constructor cannot be read back.
        /// </summary>
        [Browsable(false)]
        public yexrhc Definition
        {
            get {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Auto-property like IsSystemColor; reading it returns the stored byte without throwing.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte A { get; }
        /// <summary>
        /// Auto-property; reads return the stored bool and never throw.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsEmpty { get; }
        /// <summary>
        /// ToArgb is a property here, not a method, so callers write it without parentheses; its
        /// getter throws.
        /// </summary>
        [Browsable(false)]
        public int ToArgb
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        [Browsable(false)]
        public bool IsNamedColor
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsKnownColor
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Name
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        [Browsable(false)]
        public string DisplayName
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// R is declared as float; its getter throws.
        /// </summary>
        public float R
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        [Browsable(false)]
        public float G
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SaveBOM
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// B has declared type yexrhd, unlike the float R and G; its getter throws.
        /// </summary>
        [Browsable(false)]
        public yexrhd B
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        [Browsable(false)]
        public string Value
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsShared
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        /// <summary>
        /// Get-only auto-property of type yexrhf; reading it returns the stored value without
        /// throwing.
        /// </summary>
        public yexrhf DataBA
        {
            get;
        }
        /// <summary>
        /// ICloneable implementation; calling it through an ICloneable reference throws the same
        /// way.
        /// </summary>
        public object Clone()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        /// <summary>
        /// Empty, so a using block around an instance ends cleanly even though most other members
        /// throw.
        /// </summary>
        public void Dispose()
        {
        }
        /// <summary>
        /// Throws, and GetHashCode does too, so an instance in a Dictionary or HashSet fails when
        /// hashed or compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        /// <summary>
        /// FormatR, Hit and both Element overloads throw before looking at their argument, so a
        /// zero IntPtr or a null object makes no difference.
        /// </summary>
        public static yexrhb FormatR(IntPtr ptr)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public static yexrhb Hit(IntPtr ptr)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public static yexrhb Element(object val)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public static yexrhb Element(object val, IntPtr context)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public override int GetHashCode()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        /// <summary>
        /// GetBrightness, GetSaturation and GetHue each throw, whatever argument is passed.
        /// </summary>
        public float GetBrightness()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public float GetSaturation(yexrhe container)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public float GetHue(float value)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        /// <summary>
        /// Explicit ISerializable implementation, reachable only through an ISerializable reference
        /// such as a serializer uses; it throws.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo si, StreamingContext context)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        /// <summary>
        /// ToWin32, ToErrnoSafe and GetHalf all throw before touching their arguments.
        /// </summary>
        public IntPtr ToWin32()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public void ToErrnoSafe(object winColor)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public void GetHalf(object winColor, yexrhe winColorRef)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        /// <summary>
        /// Throws, so string interpolation or concatenation that calls ToString on an instance
        /// fails.
        /// </summary>
        public override string ToString()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
    }
}
