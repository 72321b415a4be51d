/*
 * Supplies the helpers behind user-facing messages and stands in for drawing types that do not
 * work on the current platform. StringHash turns a string into a 32-bit hash. ResourceStrings
 * looks up localized text in the resources tied to yexrgm, using keys from yexryt.qobowp, and
 * fills in format placeholders. Its PlatformNotSupported text is the message every throwing member
 * in UnsupportedBitmap, BitmapSuffixAttribute and UnsupportedBrush passes to
 * PlatformNotSupportedException. The ResourceManager is built on the first lookup and then reused
 * by every later lookup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;

namespace IronXL.Extensions
{

	/// <summary>
	/// Holds a single static hashing routine; no state is kept between calls.
	/// </summary>
	internal sealed class StringHash
	{

		/// <summary>
		/// Computes the 32-bit FNV-1a hash over the UTF-16 code units of the string. A null string
		/// gives 0, while an empty string skips the loop and gives the offset basis 2166136261, so
		/// null and empty hash differently.
		/// </summary>
		internal static uint Compute(string text)
		{
			uint num = 0U;
			if (text != null)
			{
				// 2166136261 and 16777619 are the standard 32-bit FNV offset basis and FNV prime.
				num = 2166136261U;
				for (int i = 0; i < text.Length; i++)
				{
					// Each whole 16-bit char is XORed in before multiplying, not each byte.
					// Non-ASCII text therefore hashes differently from byte-wise FNV-1a over
					// UTF-8. The uint product wraps modulo 2^32 in the default unchecked context.
					// For "A" (65): 0x811C9DC5 ^ 0x41 = 0x811C9D84, and times 0x01000193 that
					// gives 0xC40BF6CC (3289118412).
					num = (text[i] ^ num) * 16777619U;
				}
			}
			return num;
		}

	}

	/// <summary>
	/// Looks up message text by key and formats it. Each property below does a fresh lookup on
	/// every read, with no default text.
	/// </summary>
	internal static class ResourceStrings
	{
		/// <summary>
		/// Cached manager, null until the ResourceManager property first runs.
		/// </summary>
		private static ResourceManager resourceManager;

		/// <summary>
		/// Builds the manager for ResourceType on first access and stores it for later calls. There
		/// is no lock, so threads racing on the first access may each build one, and the last one
		/// stored is kept.
		/// </summary>
		private static ResourceManager ResourceManager
		{
			get
			{
				ResourceManager result = resourceManager;
				if (result == null)
				{
					result = new ResourceManager(ResourceType);
					resourceManager = result;
				}
				return result;
			}
		}

		/// <summary>
		/// NoInlining keeps this a real call, not one folded into its callers. It returns false
		/// here, so every Format overload falls through to string.Format.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool UsingResourceKeys()
		{
			return false;
		}

		/// <summary>
		/// Returns the resource text for resourceKey in the current UI culture. If the resources
		/// cannot be found, the exception is swallowed and null is returned, as it also is when the
		/// key has no entry.
		/// </summary>
		internal static string GetResourceString(string resourceKey, string defaultString)
		{
			string text = null;
			try
			{
				// ResourceManager.GetString returns null for a key that is not present. It throws
				// MissingManifestResourceException when no resource set can be located at all.
				text = ResourceManager.GetString(resourceKey);
			}
			catch (MissingManifestResourceException)
			{
			}
			// The default is used only when one was given and the lookup handed back the key
			// itself. A missing entry (null) does not trigger it, so with a non-null default a
			// missing key still yields null.
			if (defaultString != null && resourceKey.Equals(text, StringComparison.Ordinal))
			{
				return defaultString;
			}
			return text;
		}

		/// <summary>
		/// When args is null, the format text is returned as is, with any placeholders left
		/// unfilled. Otherwise string.Format fills placeholders such as {0} from args, and it
		/// throws FormatException when a placeholder index exceeds the arguments.
		/// </summary>
		internal static string Format(string resourceFormat, params object[] args)
		{
			if (args != null)
			{
				if (UsingResourceKeys())
				{
					// This branch runs only when UsingResourceKeys reports true. It appends the
					// arguments, joined by a separator from yexryt.qobowp, after the format text,
					// with no placeholder substitution.
					return resourceFormat + string.Join(yexryt.qobowp(587845), args);
				}
				return string.Format(resourceFormat, args);
			}
			return resourceFormat;
		}

		/// <summary>
		/// The one-argument overload avoids allocating a params array on the common path. In the
		/// UsingResourceKeys branch, the format text and argument are joined as peers by the
		/// yexryt.qobowp separator.
		/// </summary>
		internal static string Format(string resourceFormat, object p1)
		{
			if (UsingResourceKeys())
			{
				return string.Join(yexryt.qobowp(587846), new object[]
				{
					resourceFormat,
					p1
				});
			}
			return string.Format(resourceFormat, p1);
		}

		/// <summary>
		/// The two-argument form works like the one-argument overload above, joining format text
		/// and both values when UsingResourceKeys is true.
		/// </summary>
		internal static string Format(string resourceFormat, object p1, object p2)
		{
			if (UsingResourceKeys())
			{
				return string.Join(yexryt.qobowp(587843), new object[]
				{
					resourceFormat,
					p1,
					p2
				});
			}
			return string.Format(resourceFormat, p1, p2);
		}

		/// <summary>
		/// The three-argument form follows the same pattern, with string.Format mapping p1, p2 and
		/// p3 to {0}, {1} and {2}.
		/// </summary>
		internal static string Format(string resourceFormat, object p1, object p2, object p3)
		{
			if (UsingResourceKeys())
			{
				return string.Join(yexryt.qobowp(587868), new object[]
				{
					resourceFormat,
					p1,
					p2,
					p3
				});
			}
			return string.Format(resourceFormat, p1, p2, p3);
		}

		/// <summary>
		/// Exposes the type whose assembly and full name the ResourceManager uses to locate its
		/// resources.
		/// </summary>
		internal static Type ResourceType
		{
			get
			{
				return resourceType;
			}
		}

		/// <summary>
		/// Each Message property reads one entry whose key comes from yexryt.qobowp with a fixed
		/// integer. Passing null as the default means a missing entry yields null rather than
		/// fallback text.
		/// </summary>
		internal static string Message01 { get { return GetResourceString(yexryt.qobowp(587865), null); } }
		internal static string Message02 { get { return GetResourceString(yexryt.qobowp(587877), null); } }
		internal static string Message03 { get { return GetResourceString(yexryt.qobowp(587790), null); } }
		internal static string Message04 { get { return GetResourceString(yexryt.qobowp(587798), null); } }
		internal static string Message05 { get { return GetResourceString(yexryt.qobowp(587810), null); } }
		internal static string Message06 { get { return GetResourceString(yexryt.qobowp(589769), null); } }
		internal static string Message07 { get { return GetResourceString(yexryt.qobowp(589790), null); } }
		internal static string Message08 { get { return GetResourceString(yexryt.qobowp(589802), null); } }
		internal static string Message09 { get { return GetResourceString(yexryt.qobowp(589716), null); } }
		internal static string Message10 { get { return GetResourceString(yexryt.qobowp(589640), null); } }
		internal static string Message11 { get { return GetResourceString(yexryt.qobowp(589670), null); } }
		internal static string Message12 { get { return GetResourceString(yexryt.qobowp(589575), null); } }
		internal static string Message13 { get { return GetResourceString(yexryt.qobowp(589587), null); } }
		internal static string Message14 { get { return GetResourceString(yexryt.qobowp(589621), null); } }
		internal static string Message15 { get { return GetResourceString(yexryt.qobowp(589532), null); } }
		internal static string Message16 { get { return GetResourceString(yexryt.qobowp(589544), null); } }
		internal static string Message17 { get { return GetResourceString(yexryt.qobowp(589554), null); } }
		internal static string Message18 { get { return GetResourceString(yexryt.qobowp(589466), null); } }
		internal static string Message19 { get { return GetResourceString(yexryt.qobowp(589474), null); } }
		internal static string Message20 { get { return GetResourceString(yexryt.qobowp(589391), null); } }
		internal static string Message21 { get { return GetResourceString(yexryt.qobowp(589400), null); } }
		internal static string Message22 { get { return GetResourceString(yexryt.qobowp(589414), null); } }
		internal static string Message23 { get { return GetResourceString(yexryt.qobowp(589324), null); } }
		internal static string Message24 { get { return GetResourceString(yexryt.qobowp(589333), null); } }
		internal static string Message25 { get { return GetResourceString(yexryt.qobowp(589371), null); } }
		internal static string Message26 { get { return GetResourceString(yexryt.qobowp(589253), null); } }
		internal static string Message27 { get { return GetResourceString(yexryt.qobowp(589269), null); } }
		internal static string Message28 { get { return GetResourceString(yexryt.qobowp(589304), null); } }
		internal static string Message29 { get { return GetResourceString(yexryt.qobowp(589211), null); } }
		internal static string Message30 { get { return GetResourceString(yexryt.qobowp(589224), null); } }
		internal static string Message31 { get { return GetResourceString(yexryt.qobowp(589234), null); } }
		internal static string Message32 { get { return GetResourceString(yexryt.qobowp(589165), null); } }
		internal static string Message33 { get { return GetResourceString(yexryt.qobowp(589183), null); } }
		internal static string Message34 { get { return GetResourceString(yexryt.qobowp(589067), null); } }
		internal static string Message35 { get { return GetResourceString(yexryt.qobowp(589103), null); } }
		internal static string Message36 { get { return GetResourceString(yexryt.qobowp(589111), null); } }
		internal static string Message37 { get { return GetResourceString(yexryt.qobowp(588993), null); } }
		internal static string Message38 { get { return GetResourceString(yexryt.qobowp(589030), null); } }
		internal static string Message39 { get { return GetResourceString(yexryt.qobowp(588934), null); } }
		internal static string Message40 { get { return GetResourceString(yexryt.qobowp(588972), null); } }
		internal static string Message41 { get { return GetResourceString(yexryt.qobowp(588963), null); } }
		internal static string Message42 { get { return GetResourceString(yexryt.qobowp(588895), null); } }
		internal static string Message43 { get { return GetResourceString(yexryt.qobowp(588897), null); } }
		internal static string Message44 { get { return GetResourceString(yexryt.qobowp(588826), null); } }
		internal static string Message45 { get { return GetResourceString(yexryt.qobowp(588850), null); } }
		internal static string Message46 { get { return GetResourceString(yexryt.qobowp(586728), null); } }
		internal static string Message47 { get { return GetResourceString(yexryt.qobowp(586738), null); } }
		internal static string Message48 { get { return GetResourceString(yexryt.qobowp(586669), null); } }
		internal static string Message49 { get { return GetResourceString(yexryt.qobowp(586685), null); } }
		internal static string Message50 { get { return GetResourceString(yexryt.qobowp(586568), null); } }
		internal static string Message51 { get { return GetResourceString(yexryt.qobowp(586587), null); } }
		internal static string Message52 { get { return GetResourceString(yexryt.qobowp(586606), null); } }
		internal static string Message53 { get { return GetResourceString(yexryt.qobowp(586619), null); } }
		internal static string Message54 { get { return GetResourceString(yexryt.qobowp(586499), null); } }
		internal static string Message55 { get { return GetResourceString(yexryt.qobowp(586518), null); } }
		internal static string Message56 { get { return GetResourceString(yexryt.qobowp(586529), null); } }
		internal static string Message57 { get { return GetResourceString(yexryt.qobowp(586548), null); } }
		internal static string Message58 { get { return GetResourceString(yexryt.qobowp(586462), null); } }
		internal static string Message59 { get { return GetResourceString(yexryt.qobowp(586471), null); } }
		internal static string Message60 { get { return GetResourceString(yexryt.qobowp(586380), null); } }
		internal static string Message61 { get { return GetResourceString(yexryt.qobowp(586393), null); } }
		internal static string Message62 { get { return GetResourceString(yexryt.qobowp(586422), null); } }
		internal static string Message63 { get { return GetResourceString(yexryt.qobowp(586345), null); } }
		internal static string Message64 { get { return GetResourceString(yexryt.qobowp(586356), null); } }
		internal static string Message65 { get { return GetResourceString(yexryt.qobowp(586248), null); } }
		internal static string Message66 { get { return GetResourceString(yexryt.qobowp(586268), null); } }
		internal static string Message67 { get { return GetResourceString(yexryt.qobowp(586258), null); } }
		internal static string Message68 { get { return GetResourceString(yexryt.qobowp(586301), null); } }
		internal static string Message69 { get { return GetResourceString(yexryt.qobowp(586290), null); } }
		internal static string Message70 { get { return GetResourceString(yexryt.qobowp(586206), null); } }
		internal static string Message71 { get { return GetResourceString(yexryt.qobowp(586212), null); } }
		internal static string Message72 { get { return GetResourceString(yexryt.qobowp(586122), null); } }
		internal static string Message73 { get { return GetResourceString(yexryt.qobowp(586132), null); } }
		internal static string Message74 { get { return GetResourceString(yexryt.qobowp(586175), null); } }
		internal static string Message75 { get { return GetResourceString(yexryt.qobowp(586054), null); } }
		internal static string Message76 { get { return GetResourceString(yexryt.qobowp(586067), null); } }
		internal static string Message77 { get { return GetResourceString(yexryt.qobowp(586106), null); } }
		/// <summary>
		/// This entry is the message used by every PlatformNotSupportedException thrown in the
		/// unsupported types below. If it resolves to null, the exception uses the runtime's
		/// default message.
		/// </summary>
		internal static string PlatformNotSupported { get { return GetResourceString(yexryt.qobowp(586015), null); } }
		internal static string Message79 { get { return GetResourceString(yexryt.qobowp(586018), null); } }
		internal static string Message80 { get { return GetResourceString(yexryt.qobowp(585932), null); } }
		internal static string Message81 { get { return GetResourceString(yexryt.qobowp(585943), null); } }
		internal static string Message82 { get { return GetResourceString(yexryt.qobowp(585857), null); } }
		internal static string Message83 { get { return GetResourceString(yexryt.qobowp(585899), null); } }
		internal static string Message84 { get { return GetResourceString(yexryt.qobowp(585912), null); } }
		internal static string Message85 { get { return GetResourceString(yexryt.qobowp(585803), null); } }
		internal static string Message86 { get { return GetResourceString(yexryt.qobowp(585839), null); } }
		internal static string Message87 { get { return GetResourceString(yexryt.qobowp(585845), null); } }
		internal static string Message88 { get { return GetResourceString(yexryt.qobowp(585728), null); } }
		internal static string Message89 { get { return GetResourceString(yexryt.qobowp(585751), null); } }
		internal static string Message90 { get { return GetResourceString(yexryt.qobowp(585770), null); } }
		internal static string Message91 { get { return GetResourceString(yexryt.qobowp(585784), null); } }
		internal static string Message92 { get { return GetResourceString(yexryt.qobowp(587716), null); } }
		internal static string Message93 { get { return GetResourceString(yexryt.qobowp(587756), null); } }
		internal static string Message94 { get { return GetResourceString(yexryt.qobowp(587661), null); } }
		internal static string Message95 { get { return GetResourceString(yexryt.qobowp(587666), null); } }
		internal static string Message96 { get { return GetResourceString(yexryt.qobowp(587696), null); } }
		internal static string Message97 { get { return GetResourceString(yexryt.qobowp(587604), null); } }

		/// <summary>
		/// A static field initializer, so it is set before any static member of ResourceStrings is
		/// first used. The lazy ResourceManager getter can rely on it being non-null.
		/// </summary>
		private static readonly Type resourceType = typeof(yexrgm);
	}

	/// <summary>
	/// An empty marker attribute that may be placed on any target; it carries no data.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class ExtensionMarkerAttribute : Attribute
	{
	}

	/// <summary>
	/// Derives from yexrhi but rejects every operation with PlatformNotSupportedException. Each
	/// constructor throws after the base constructor runs, so creating one always fails.
	/// </summary>
	internal sealed class UnsupportedBitmap : yexrhi
	{
		public UnsupportedBitmap(yexrhi original)
		{
			// Each constructor overload reads ResourceStrings.PlatformNotSupported, which may
			// trigger the first resource lookup, and then throws.
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public UnsupportedBitmap(yexrhi original, Size newSize)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public UnsupportedBitmap(yexrhi original, int width, int height)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public UnsupportedBitmap(int width, int height)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public UnsupportedBitmap(int width, int height, yexrhe graphics)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public UnsupportedBitmap(int width, int height, yexrkl format)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public UnsupportedBitmap(int width, int height, int stride, yexrkl format, IntPtr scan0)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public UnsupportedBitmap(Stream stream)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public UnsupportedBitmap(Stream stream, bool useIcm)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public UnsupportedBitmap(string filename)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public UnsupportedBitmap(string filename, bool useIcm)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public UnsupportedBitmap(Type type, string resource)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		/// <summary>
		/// Both Clone overloads throw rather than copy, whatever the rectangle or format.
		/// </summary>
		public UnsupportedBitmap Clone(Rectangle rect, yexrkl format)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public UnsupportedBitmap Clone(RectangleF rect, yexrkl format)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		/// <summary>
		/// The static factories throw too, so no path in this class yields an UnsupportedBitmap.
		/// </summary>
		public static UnsupportedBitmap FromHicon(IntPtr hicon)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public static UnsupportedBitmap FromResource(IntPtr hinstance, string bitmapName)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		/// <summary>
		/// EditorBrowsable(Advanced) hides these handle getters from IntelliSense unless advanced
		/// members are shown. Calling them still throws.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public IntPtr GetHbitmap()
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public IntPtr GetHbitmap(Color background)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public IntPtr GetHicon()
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		/// <summary>
		/// Per-pixel reads and writes throw without checking coordinates, so out-of-range x or y
		/// gives the same exception as valid ones.
		/// </summary>
		public Color GetPixel(int x, int y)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		/// <summary>
		/// Both LockBits overloads throw, as does UnlockBits, so no yexrji is ever handed out or
		/// taken back.
		/// </summary>
		public yexrji LockBits(Rectangle rect, yexrke flags, yexrkl format)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public yexrji LockBits(Rectangle rect, yexrke flags, yexrkl format, yexrji bitmapData)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		/// <summary>
		/// Both MakeTransparent overloads throw, with or without a colour.
		/// </summary>
		public void MakeTransparent()
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public void MakeTransparent(Color transparentColor)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public void SetPixel(int x, int y, Color color)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		/// <summary>
		/// Setting the resolution throws for any DPI values, including zero or negative ones.
		/// </summary>
		public void SetResolution(float xDpi, float yDpi)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		public void UnlockBits(yexrji bitmapData)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}
	}

	/// <summary>
	/// Limited to assembly targets.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	internal sealed class BitmapSuffixAttribute : Attribute
	{
		public BitmapSuffixAttribute()
		{
			// Because the constructor throws, an assembly carrying this attribute fails when its
			// attributes are instantiated by reflection, not when it is loaded.
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}
	}

	/// <summary>
	/// An abstract base that cannot be constructed, because its protected constructor throws. Any
	/// derived class's constructor therefore fails once it chains to this one. It derives from
	/// MarshalByRefObject and implements ICloneable through the abstract Clone.
	/// </summary>
	internal abstract class UnsupportedBrush : MarshalByRefObject, ICloneable, IDisposable
	{
		public abstract object Clone();

		protected UnsupportedBrush()
		{
			// Throws with the shared platform message from ResourceStrings.
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}

		/// <summary>
		/// Both Dispose members have empty bodies and never throw. Dispose() does not call
		/// Dispose(bool), so an override of the latter is not reached through Dispose().
		/// </summary>
		public void Dispose()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Throws instead of storing the handle, so the IntPtr passed in is neither kept nor
		/// released here.
		/// </summary>
		protected internal void SetNativeBrush(IntPtr brush)
		{
			throw new PlatformNotSupportedException(ResourceStrings.PlatformNotSupported);
		}
	}
}
