/*
 * Defines filters derived from yexmzr that each keep settings, plus string extensions that turn a
 * password into key bytes for a shared yexnbc instance. Every setting getter first hands Name and
 * a second value to xtcgox, then returns the stored field; setters only store. ValueListFilter,
 * ConditionFilter and CurrentValueFilter override uiiwac: each requires a context, asks it through
 * ygxnbb for a service, and either returns the rejection value built from yexryu.qobowp(4) or
 * defers to the base implementation. RangeFilter only stores limits. The password methods reduce
 * any password to bytes, pass them through DeriveKey, and call yaftrg to encrypt or yaftrh to
 * decrypt.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
	/// <summary>
	/// Filter whose uiiwac compares the entries of valueList with the strings the context's yexmxe
	/// service exposes through gyknrg.
	/// </summary>
	internal sealed class ValueListFilter : yexmzr
	{
		private string valueList;
		private string secondaryList;
		public override string Name
		{
			get
			{
				return yexnkv.crgplb(yexryt.qobowp(80543), yexryu.qobowp(1117));
			}
		}
		public string ValueList
		{
			get
			{
				ValueListFilter self = this;
				// The args array gets Name in one slot and a second value in another and goes to
				// xtcgox before the field is returned. The getters below follow the same pattern
				// with their own second value.
				object[] args = new object[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = Name;
				args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(80552), yexryu.qobowp(623));
				self.xtcgox(args);
				return valueList;
			}
			set
			{
				valueList = value;
			}
		}
		public string SecondaryList
		{
			get
			{
				ValueListFilter self = this;
				object[] args = new object[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = Name;
				args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(80565), yexryu.qobowp(1589));
				self.xtcgox(args);
				return secondaryList;
			}
			set
			{
				secondaryList = value;
			}
		}
		public ValueListFilter()
		{
		}
		/// <summary>
		/// Passes to the base implementation when at least one list entry appears among the
		/// available strings, or when there is nothing to compare. Otherwise it returns the
		/// rejection value.
		/// </summary>
		public override yexmzq uiiwac(yexmxb context, System.Type type, object instance)
		{
			if (context == null)
			{
				throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(80456), yexryu.qobowp(1590)));
			}
			// A context without a yexmxe service is an error, not a pass, so callers must register
			// that service before filtering.
			yexmxe source = (yexmxe)context.ygxnbb(typeof(yexmxe));
			if (source == null)
			{
				throw new System.InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(80470), yexryu.qobowp(99)));
			}
			IEnumerable<string> available = source.gyknrg;
			// Reads the field directly, so filtering never triggers the xtcgox call that the
			// ValueList getter makes.
			string list = valueList;
			// An empty or null list, or no available strings, places no restriction and defers
			// straight to the base.
			if (string.IsNullOrEmpty(list) || available == null)
			{
				return base.uiiwac(context, type, instance);
			}
			string[] parts = list.Split(new char[] { (char)yexryu.qobowp(1175), (char)yexryu.qobowp(288) });
			int index;
			// index is declared outside the loop so its final value records the outcome. A match
			// breaks out early and leaves index below parts.Length.
			for (index = 0; index < parts.Length; index++)
			{
				bool found = false;
				string part = parts[index];
				if (part == null)
				{
					continue;
				}
				// Trimming lets an entry that follows a separator and a space still match an
				// available string that has no surrounding whitespace.
				part = part.Trim();
				foreach (string item in available)
				{
					if (string.Equals(item, part, (System.StringComparison)yexryu.qobowp(2)))
					{
						found = true;
						break;
					}
				}
				if (found)
				{
					break;
				}
			}
			// With three parts and a match on the second, index stops at 1 and the base decides.
			// With no match, index reaches 3 and the value is rejected.
			if (index == parts.Length)
			{
				return (yexmzq)yexryu.qobowp(4);
			}
			return base.uiiwac(context, type, instance);
		}
	}

	/// <summary>
	/// Filter that rejects unless its condition string evaluates as true against the context's
	/// yexmxo service.
	/// </summary>
	internal sealed class ConditionFilter : yexmzr
	{
		private string condition;
		private byte[] conditionData;
		public override string Name
		{
			get
			{
				return yexnkv.crgplb(yexryt.qobowp(80335), yexryu.qobowp(1591));
			}
		}
		public string Condition
		{
			get
			{
				ConditionFilter self = this;
				object[] args = new object[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = Name;
				args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(80342), yexryu.qobowp(1592));
				self.xtcgox(args);
				return condition;
			}
			set
			{
				condition = value;
			}
		}
		public byte[] ConditionData
		{
			get
			{
				ConditionFilter self = this;
				object[] args = new object[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = Name;
				args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(80368), yexryu.qobowp(1593));
				self.xtcgox(args);
				return conditionData;
			}
			set
			{
				conditionData = value;
			}
		}
		public ConditionFilter()
		{
		}
		/// <summary>
		/// The order matters: a null context throws, a missing yexmxo service throws, and only
		/// after both checks is the condition evaluated.
		/// </summary>
		public override yexmzq uiiwac(yexmxb context, System.Type type, object instance)
		{
			if (context == null)
			{
				throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(80263), yexryu.qobowp(1594)));
			}
			yexmxo source = (yexmxo)context.ygxnbb(typeof(yexmxo));
			if (source == null)
			{
				throw new System.InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(80301), yexryu.qobowp(1595)));
			}
			// A new evaluator is built from the service on every call. It receives the condition
			// field directly, so the Condition getter's xtcgox call does not run here.
			yexnbf evaluator = new yexnbf(source);
			if (!evaluator.lrjoju(condition))
			{
				return (yexmzq)yexryu.qobowp(4);
			}
			return base.uiiwac(context, type, instance);
		}
	}

	/// <summary>
	/// Holds optional value, count and duration limits and a pattern. Null means a limit is not
	/// set. It keeps the base uiiwac behaviour.
	/// </summary>
	internal sealed class RangeFilter : yexmzr
	{
		private string pattern;
		private System.Nullable<int> minimumValue;
		private System.Nullable<int> maximumValue;
		private System.Nullable<int> minimumCount;
		private System.Nullable<int> maximumCount;
		private System.Nullable<System.TimeSpan> minimumDuration;
		private System.Nullable<System.TimeSpan> maximumDuration;
		public override string Name
		{
			get
			{
				return yexnkv.crgplb(yexryt.qobowp(80137), yexryu.qobowp(1596));
			}
		}
		public System.Nullable<int> MinimumValue
		{
			get
			{
				RangeFilter self = this;
				object[] args = new object[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = Name;
				args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(80153), yexryu.qobowp(1597));
				self.xtcgox(args);
				return minimumValue;
			}
			set
			{
				minimumValue = value;
			}
		}
		public System.Nullable<int> MaximumValue
		{
			get
			{
				RangeFilter self = this;
				object[] args = new object[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = Name;
				args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(80190), yexryu.qobowp(1598));
				self.xtcgox(args);
				return maximumValue;
			}
			set
			{
				maximumValue = value;
			}
		}
		public System.Nullable<int> MinimumCount
		{
			get
			{
				RangeFilter self = this;
				object[] args = new object[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = Name;
				args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(80085), yexryu.qobowp(147));
				self.xtcgox(args);
				return minimumCount;
			}
			set
			{
				minimumCount = value;
			}
		}
		/// <summary>
		/// This property is read-only, and the class never assigns maximumCount.
		/// </summary>
		public System.Nullable<int> MaximumCount
		{
			get
			{
				RangeFilter self = this;
				object[] args = new object[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = Name;
				args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(80124), yexryu.qobowp(1599));
				self.xtcgox(args);
				return maximumCount;
			}
		}
		public System.Nullable<System.TimeSpan> MinimumDuration
		{
			get
			{
				RangeFilter self = this;
				object[] args = new object[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = Name;
				args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(80027), yexryu.qobowp(715));
				self.xtcgox(args);
				return minimumDuration;
			}
			set
			{
				minimumDuration = value;
			}
		}
		public string Pattern
		{
			get
			{
				RangeFilter self = this;
				object[] args = new object[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = Name;
				args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(80033), yexryu.qobowp(1600));
				self.xtcgox(args);
				return pattern;
			}
			set
			{
				pattern = value;
			}
		}
		/// <summary>
		/// This property is read-only, and the class never assigns maximumDuration.
		/// </summary>
		public System.Nullable<System.TimeSpan> MaximumDuration
		{
			get
			{
				RangeFilter self = this;
				object[] args = new object[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = Name;
				args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(80049), yexryu.qobowp(164));
				self.xtcgox(args);
				return maximumDuration;
			}
		}
		public RangeFilter()
		{
		}
	}

	/// <summary>
	/// Filter that applies up to three independent checks against the context's yexmwu service: the
	/// current value, the category and a flag.
	/// </summary>
	internal sealed class CurrentValueFilter : yexmzr
	{
		private string valueList;
		private string categoryList;
		private System.Nullable<bool> flagFilter;
		public override string Name
		{
			get
			{
				return yexnkv.crgplb(yexryt.qobowp(79974), yexryu.qobowp(1602));
			}
		}
		public string ValueList
		{
			get
			{
				CurrentValueFilter self = this;
				object[] args = new object[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = Name;
				args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(79990), yexryu.qobowp(1603));
				self.xtcgox(args);
				return valueList;
			}
			set
			{
				valueList = value;
			}
		}
		public string CategoryList
		{
			get
			{
				CurrentValueFilter self = this;
				object[] args = new object[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = Name;
				args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(79878), yexryu.qobowp(1604));
				self.xtcgox(args);
				return categoryList;
			}
			set
			{
				categoryList = value;
			}
		}
		public System.Nullable<bool> FlagFilter
		{
			get
			{
				CurrentValueFilter self = this;
				object[] args = new object[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = Name;
				args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(79904), yexryu.qobowp(1605));
				self.xtcgox(args);
				return flagFilter;
			}
			set
			{
				flagFilter = value;
			}
		}
		public CurrentValueFilter()
		{
		}
		/// <summary>
		/// The checks run in a fixed order. The first one that fails returns the rejection value at
		/// once, and the base is consulted only when all of them pass.
		/// </summary>
		public override yexmzq uiiwac(yexmxb context, System.Type type, object instance)
		{
			if (context == null)
			{
				throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81905), yexryu.qobowp(1606)));
			}
			yexmwu source = (yexmwu)context.ygxnbb(typeof(yexmwu));
			if (source == null)
			{
				throw new System.InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(81823), yexryu.qobowp(1607)));
			}
			// Each list is optional. An empty or null list skips its check entirely instead of
			// rejecting everything.
			string values = valueList;
			if (!string.IsNullOrEmpty(values))
			{
				string[] parts = values.Split(new char[] { (char)yexryu.qobowp(1175), (char)yexryu.qobowp(288) });
				// The current value is read once from the service, with the context passed in, and
				// then compared with every trimmed entry.
				string current = source.ufsfmq(context);
				int index;
				for (index = 0; index < parts.Length; index++)
				{
					if (string.Equals(parts[index].Trim(), current, (System.StringComparison)yexryu.qobowp(2)))
					{
						break;
					}
				}
				if (index == parts.Length)
				{
					return (yexmzq)yexryu.qobowp(4);
				}
			}
			string categories = categoryList;
			if (!string.IsNullOrEmpty(categories))
			{
				string[] parts = categories.Split(new char[] { (char)yexryu.qobowp(1175), (char)yexryu.qobowp(288) });
				// The category check mirrors the value check but compares entries with the
				// service's ewbbia string.
				string category = source.ewbbia;
				int index;
				for (index = 0; index < parts.Length; index++)
				{
					if (string.Equals(parts[index].Trim(), category, (System.StringComparison)yexryu.qobowp(2)))
					{
						break;
					}
				}
				if (index == parts.Length)
				{
					return (yexmzq)yexryu.qobowp(4);
				}
			}
			// The flag only restricts when it is explicitly false: then a source whose ewbbhw is
			// true is rejected. A flag that is true or null never rejects here.
			if (flagFilter.HasValue && !flagFilter.Value && source.ewbbhw)
			{
				return (yexmzq)yexryu.qobowp(4);
			}
			return base.uiiwac(context, type, instance);
		}
	}

	/// <summary>
	/// Extension methods that derive key bytes from a password and delegate the actual transform to
	/// the single static cipher.
	/// </summary>
	internal static class PasswordExtensions
	{
		/// <summary>
		/// A null string password throws before any encoding. Otherwise the UTF-8 bytes of the
		/// password go through DeriveKey.
		/// </summary>
		public static string Encrypt(this string text, string password)
		{
			if (password == null)
			{
				throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81653), yexryu.qobowp(1608)));
			}
			byte[] key = DeriveKey(System.Text.Encoding.UTF8.GetBytes(password));
			return cipher.yaftrg(text, key);
		}
		/// <summary>
		/// The same as the two-argument form, except that options is passed through unchanged to
		/// yaftrg.
		/// </summary>
		public static string Encrypt(this string text, string password, yexnaw options)
		{
			if (password == null)
			{
				throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81564), yexryu.qobowp(1609)));
			}
			byte[] key = DeriveKey(System.Text.Encoding.UTF8.GetBytes(password));
			return cipher.yaftrg(text, key, options);
		}
		public static string Decrypt(this string text, string password)
		{
			if (password == null)
			{
				throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81575), yexryu.qobowp(1610)));
			}
			byte[] key = DeriveKey(System.Text.Encoding.UTF8.GetBytes(password));
			return cipher.yaftrh(text, key);
		}
		/// <summary>
		/// This mirrors the options overload of Encrypt, so the password, and the options where
		/// given, must match those used for encryption.
		/// </summary>
		public static string Decrypt(this string text, string password, yexnaw options)
		{
			if (password == null)
			{
				throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81486), yexryu.qobowp(645)));
			}
			byte[] key = DeriveKey(System.Text.Encoding.UTF8.GetBytes(password));
			return cipher.yaftrh(text, key, options);
		}
		/// <summary>
		/// Byte passwords skip the UTF-8 step, so the UTF-8 bytes of a string produce the same key
		/// as that string through the string overloads.
		/// </summary>
		public static string Encrypt(this string text, byte[] password)
		{
			int missing;
			if (password != null)
			{
				missing = 0;
			}
			else
			{
				missing = 1;
			}
			if (((missing != 0 ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0 ? 0 : 1) == 0)
			{
				throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81489), yexryu.qobowp(1611)));
			}
			return cipher.yaftrg(text, DeriveKey(password));
		}
		public static string Decrypt(this string text, byte[] password)
		{
			int missing;
			if (password != null)
			{
				missing = 0;
			}
			else
			{
				missing = 1;
			}
			if (((missing != 0 ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0 ? 0 : 1) == 0)
			{
				throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81528), yexryu.qobowp(1612)));
			}
			return cipher.yaftrh(text, DeriveKey(password));
		}
		/// <summary>
		/// Feeds the data into a new yexnay instance through uumajh, with data.Length as the
		/// length, and returns its fuqvsx bytes. A null array throws when data.Length is evaluated.
		/// </summary>
		internal static byte[] DeriveKey(byte[] data)
		{
			yexnay hasher = new yexnay(yexryu.qobowp(1));
			hasher.uumajh(data, yexryu.qobowp(1), data.Length);
			return hasher.fuqvsx;
		}
		/// <summary>
		/// One instance serves every call in this class. As a static initializer, it is created
		/// before the class's static methods first use it.
		/// </summary>
		private static yexnbc cipher = new yexnbc();
	}
}
