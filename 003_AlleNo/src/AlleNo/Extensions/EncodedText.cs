/*
 * Turns stored strings back into text by XOR-ing each character in place, walking from the end of
 * the array towards the start. KeyTable reads its key bytes once from an embedded manifest
 * resource, whose name comes from a delegate, when its single Instance is created at type
 * initialization. The keyed Decode masks the seed to pick a key byte, ORs the seed into that byte
 * and XORs the result into each character. DecodeBuiltIn needs no key and applies one fixed
 * table-derived value to one string-table entry.
 */
using System.IO;
using System.Reflection;

namespace AlleNo.Extensions;

internal sealed class EncodedText
{
	private delegate string ResourceNameSource();

	private sealed class KeyTable
	{
		private static readonly ResourceNameSource resourceName = qqyosx.wddfwz.wddfxi;

		public static readonly KeyTable Instance = new KeyTable();

		private byte[] key;

		private KeyTable()
		{
			// The key array is created and filled only when the resource stream is found, and
			// otherwise key stays null.
			Stream manifestResourceStream = typeof(KeyTable).GetTypeInfo().Assembly.GetManifestResourceStream(resourceName());
			if (manifestResourceStream != null)
			{
				key = new byte[-((((qqytdz.bvtfwh(3051) << qqytdz.bvtfwh(0)) - qqytdz.bvtfwh(3052) ^ qqytdz.bvtfwh(3053)) >> qqytdz.bvtfwh(0) ^ qqytdz.bvtfwh(3054)) - qqytdz.bvtfwh(3055))];
				manifestResourceStream.Read(key, (-~qqytdz.bvtfwh(3056) ^ qqytdz.bvtfwh(3057)) - qqytdz.bvtfwh(3058), key.Length);
			}
		}

		public string Decode(string text, int seed)
		{
			int index = text.Length;
			char[] chars = text.ToCharArray();
			// The index is moved by a table-derived step before each test, so the first write
			// lands inside the array and the loop ends once the index drops below a table-derived
			// floor.
			while ((index = index - ~(-((qqytdz.bvtfwh(3065) ^ qqytdz.bvtfwh(3066)) >> qqytdz.bvtfwh(7) ^ qqytdz.bvtfwh(3067)) - qqytdz.bvtfwh(3068) >> qqytdz.bvtfwh(0))) >= -(qqytdz.bvtfwh(3069) - qqytdz.bvtfwh(3070)) - qqytdz.bvtfwh(3071) + qqytdz.bvtfwh(3072) - qqytdz.bvtfwh(3073))
			{
				// The mask applied to seed limits which key positions can be chosen, and the same
				// key byte is used for every character of one call.
				chars[index] = (char)(chars[index] ^ (key[seed & (~(~((-qqytdz.bvtfwh(3059) ^ qqytdz.bvtfwh(3060)) - qqytdz.bvtfwh(3061)) - qqytdz.bvtfwh(3062) + qqytdz.bvtfwh(3063)) ^ qqytdz.bvtfwh(3064))] | seed));
			}
			return new string(chars);
		}
	}

	/// <summary>
	/// Callers go through this static method, so every keyed decode shares the one KeyTable and its
	/// key is loaded only once.
	/// </summary>
	public static string Decode(string text, int seed)
	{
		return KeyTable.Instance.Decode(text, seed);
	}

	public static string DecodeBuiltIn()
	{
		char[] chars = qqytdy.bvtfwe(198134).ToCharArray();
		int index = chars.Length;
		while ((index = index - (~((~(qqytdz.bvtfwh(3041) - qqytdz.bvtfwh(3042)) ^ qqytdz.bvtfwh(3043)) - qqytdz.bvtfwh(3044)) >> qqytdz.bvtfwh(5))) >= -(-qqytdz.bvtfwh(3045) + qqytdz.bvtfwh(3046)) + qqytdz.bvtfwh(3047))
		{
			chars[index] = (char)(chars[index] ^ -~(~qqytdz.bvtfwh(3040) >> qqytdz.bvtfwh(5)));
		}
		return new string(chars);
	}

	public EncodedText()
	{
	}
}
