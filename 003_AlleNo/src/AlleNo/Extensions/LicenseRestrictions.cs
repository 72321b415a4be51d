/*
 * Checks a license's key against three static lookup tables of blocked, revoked and flagged keys.
 * Before each lookup the key is upper-cased, trimmed and has one substring replaced. The blocked
 * and revoked checks return a message built by jbqxhh.meqgeu. The flagged check also looks at a
 * jbqxhn built from the key code. All three tables start out null, so ContainsKey throws if it
 * runs before they are assigned.
 */
using System;
using System.Collections.Generic;
using IronSoftware;

namespace AlleNo.Extensions;

internal static class LicenseRestrictions
{
	private static Dictionary<string, int[]> blockedKeys;

	private static Dictionary<string, string> revokedKeys;

	private static Dictionary<string, bool> flaggedKeys;

	public static Dictionary<string, int[]> BlockedKeys
	{
		get
		{
			return blockedKeys;
		}
		set
		{
			blockedKeys = value;
		}
	}

	public static Dictionary<string, string> RevokedKeys
	{
		get
		{
			return revokedKeys;
		}
		set
		{
			revokedKeys = value;
		}
	}

	private static Dictionary<string, bool> FlaggedKeys
	{
		get
		{
			return flaggedKeys;
		}
		set
		{
			flaggedKeys = value;
		}
	}

	public static bool CheckBlockedKey(jbqxis license, out string message)
	{
		// Upper-casing and trimming run before Replace, so the replacement only sees the
		// normalized text.
		string key = license.yomxvn.ToUpperInvariant().Trim().Replace(jbqxko.btadoe(21798), jbqxko.btadoe(21144));
		if (BlockedKeys.ContainsKey(key))
		{
			Logger.Log(jbqxko.btadoe(21146), (ConsoleColor)jbqxkp.btadoh(4));
			string value = string.Concat(jbqxko.btadoe(21170), key, jbqxko.btadoe(21068));
			message = jbqxhh.meqgeu(license, value);
			return jbqxkp.btadoh(0) != 0;
		}
		// The blocked table is checked first, so a key found in both tables takes the blocked path
		// and logs that branch's fixed text.
		if (RevokedKeys.ContainsKey(key))
		{
			string reason = jbqxko.btadoe(21070);
			message = jbqxhh.meqgeu(license, reason);
			Logger.Log(message, (ConsoleColor)jbqxkp.btadoh(4));
			return jbqxkp.btadoh(0) != 0;
		}
		// When neither table matches, the out message is null.
		message = null;
		return jbqxkp.btadoh(1) != 0;
	}

	public static bool CheckFlaggedKey(string keyCode, jbqxis license, out string message)
	{
		jbqxhn keyDetails = new jbqxhn(keyCode, license);
		// IsFlagged is evaluated first, so the three jbqxhn properties are read only for flagged
		// keys.
		if (IsFlagged(license) && (keyDetails.ryivrl || keyDetails.ryivri || keyDetails.ryivrn))
		{
			string value = string.Concat(jbqxko.btadoe(21033), license.yomxvn, jbqxko.btadoe(21446));
			message = jbqxhh.meqgeu(license, value);
			return jbqxkp.btadoh(0) != 0;
		}
		message = null;
		return jbqxkp.btadoh(1) != 0;
	}

	public static bool IsFlagged(jbqxis license)
	{
		string key = license.yomxvn.ToUpperInvariant().Trim().Replace(jbqxko.btadoe(21342), jbqxko.btadoe(21352));
		// A key found in the table returns its stored value, so an entry can hold either result.
		// Keys that are not found get the fixed fallback.
		if (FlaggedKeys.ContainsKey(key))
		{
			return FlaggedKeys[key];
		}
		return jbqxkp.btadoh(0) != 0;
	}
}
