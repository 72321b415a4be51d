/*
 * Maps a pair of byte codes, a function index and a group id, to a worksheet function name and a
 * RequiresCall value. A private static table is built once, on the first Find, by
 * CreateFunctionNameMaps through the two Add helpers. Each entry's int key holds the group in the
 * bits from 9 upward and the index in the low bits. Find rebuilds that key to look an entry up.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
	internal sealed class WorksheetFunctionNameMap
	{
		/// <summary>
		/// The Lazy uses its default thread-safe mode, so the table is built at most once even
		/// under concurrent Find calls. If building throws, for example on a duplicate key, the
		/// Lazy caches that exception and rethrows it on every later access.
		/// </summary>
		private static readonly Lazy<Dictionary<int, WorksheetFunctionNameMap>> functionNameMaps = new Lazy<Dictionary<int, WorksheetFunctionNameMap>>(() => CreateFunctionNameMaps());

		private readonly byte id;
		private readonly byte functionGroupId;
		private readonly RequiresCall requiresCall;
		private readonly string name;

		/// <summary>
		/// The constructor is private, so instances exist only as entries of the static table.
		/// </summary>
		private WorksheetFunctionNameMap(string name, byte id, byte functionGroupId, RequiresCall requiresCall)
		{
			this.id = id;
			this.requiresCall = requiresCall;
			this.name = name;
			this.functionGroupId = functionGroupId;
		}

		public string Name => name;

		/// <summary>
		/// Returns null when no entry matches, because TryGetValue leaves the out value at its
		/// default. Entries added by AddBuiltInFunction are found with group 0: Find(5, 0) gives
		/// key 5, which is LEN.
		/// </summary>
		public static WorksheetFunctionNameMap Find(byte functionIndex, byte functionGroupId)
		{
			// For example, Find(28, 1) gives key (1 << 9) | 28 = 540, which is HOUR.
			functionNameMaps.Value.TryGetValue((functionGroupId << 9) | functionIndex, out var value);
			return value;
		}

		/// <summary>
		/// The order of the calls does not affect lookup, but every key must be unique, since
		/// Dictionary.Add throws on a duplicate. A name may sit under two keys: TEXT is stored at
		/// built-in 7 and 21, and LOWER at built-in 22 and at index 28, group 22.
		/// </summary>
		private static Dictionary<int, WorksheetFunctionNameMap> CreateFunctionNameMaps()
		{
			Dictionary<int, WorksheetFunctionNameMap> dictionary = new Dictionary<int, WorksheetFunctionNameMap>();
			AddBuiltInFunction(dictionary, 1, "COUNTBLANK", RequiresCall.No);
			AddBuiltInFunction(dictionary, 0, "IF", RequiresCall.No);
			AddFunction(dictionary, 28, 1, "HOUR", RequiresCall.No);
			AddBuiltInFunction(dictionary, 5, "LEN", RequiresCall.No);
			AddBuiltInFunction(dictionary, 6, "VALUE", RequiresCall.No);
			AddBuiltInFunction(dictionary, 7, "TEXT", RequiresCall.No);
			// Group 0 makes the key simply 28, in the same key range as built-in entries; no
			// built-in entry uses index 28.
			AddFunction(dictionary, 28, 0, "SUM", RequiresCall.Yes);
			AddFunction(dictionary, 28, 5, "COLUMN", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 6, "ROWS", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 7, "COLUMNS", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 4, "INDEX", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 8, "TRANSPOSE", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 16, "ADDRESS", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 17, "OFFSET", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 4, "MATCH", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 9, "VLOOKUP", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 29, "HYPERLINK", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 26, "INDIRECT", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 30, "ROW", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 31, "HLOOKUP", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 32, "CHOOSE", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 20, "AREAS", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 34, "TRUE", RequiresCall.No);
			AddFunction(dictionary, 28, 3, "FALSE", RequiresCall.No);
			AddFunction(dictionary, 28, 166, "FALSE", RequiresCall.No);
			AddFunction(dictionary, 28, 191, "DAYS", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 78, "WORKDAY.INTL", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 24, "DAY", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 231, "DAYS360", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 57, "WEEKDAY", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 132, "MONTH", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 164, "WEEKNUM", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 35, "TODAY", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 36, "TIME", RequiresCall.No);
			AddBuiltInFunction(dictionary, 8, "LEFT", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 16, "MID", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 9, "RIGHT", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 22, "LOWER", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 22, "LOWER", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 18, "LEFT", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 21, "RIGHT", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 18, "PROPER", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 21, "TEXT", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 28, "CONCATENATE", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 17, "REPT", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 29, "SUBSTITUTE", RequiresCall.Yes);
			AddFunction(dictionary, 28, 31, "CODE", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 32, "TRIM", RequiresCall.ForVaryArgs);
			AddFunction(dictionary, 28, 33, "CLEAN", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 33, "EXACT", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 20, "FIND", RequiresCall.ForVaryArgs);
			AddBuiltInFunction(dictionary, 34, "SEARCH", RequiresCall.ForVaryArgs);
			return dictionary;
		}

		/// <summary>
		/// The index argument comes before the group, so AddFunction(d, 28, 1, ...) is index 28 in
		/// group 1. The index is a byte below 256 and the shift is 9, so keys from different groups
		/// never overlap. For example, group 166 with index 28 gives 84992 | 28 = 85020.
		/// </summary>
		private static void AddFunction(Dictionary<int, WorksheetFunctionNameMap> worksheetFunctionNameMaps, byte functionIndex, byte functionGroupId, string name, RequiresCall requiresCall)
		{
			worksheetFunctionNameMaps.Add((functionGroupId << 9) | functionIndex, new WorksheetFunctionNameMap(name, functionIndex, functionGroupId, requiresCall));
		}

		private static void AddBuiltInFunction(Dictionary<int, WorksheetFunctionNameMap> worksheetFunctionNameMaps, byte functionIndex, string name, RequiresCall requiresCall)
		{
			// The key is the bare index, the same as group 0, while the entry's stored group id is
			// 1.
			worksheetFunctionNameMaps.Add(functionIndex, new WorksheetFunctionNameMap(name, functionIndex, 1, requiresCall));
		}
	}
}
