/*
 * Turns stored encoded strings into text. tirrdy passes a text and an integer seed to the shared
 * KeyTable, which XORs characters with bytes of a key read from an embedded assembly resource.
 * tirrdz instead XORs its characters with one computed value.
 */
using System.Reflection;

namespace AlleNo.Extensions {
	internal sealed class maffyx {
		public static string tirrdy(string text, int key) {
			return KeyTable.Instance.Decode(text, key);
		}

		public static string tirrdz() {
			char[] chars = maflmp.lhgapx(219362).ToCharArray();
			int index = chars.Length;
			// Walks backward through the copied chars and XORs each visited char with the same
			// value computed from maflmq, so no key table is needed.
			while ((index -= ~(-(~-~-maflmq.lhgaqa(3008) + maflmq.lhgaqa(3009)) - maflmq.lhgaqa(3010)) >> maflmq.lhgaqa(7)) >= ~(-(maflmq.lhgaqa(5) << maflmq.lhgaqa(20)) >> maflmq.lhgaqa(19))) {
				chars[index] = (char)(chars[index] ^ -(~((-maflmq.lhgaqa(3002) - maflmq.lhgaqa(3003) ^ maflmq.lhgaqa(3004)) - maflmq.lhgaqa(3005)) + maflmq.lhgaqa(3006) ^ maflmq.lhgaqa(3007)));
			}
			return new string(chars);
		}

		public maffyx() {
		}

		private sealed class KeyTable {
			private static readonly ResourceNameProvider resourceName;
			public static readonly KeyTable Instance;
			private byte[] key;
			private KeyTable() {
				System.IO.Stream stream = typeof(KeyTable).GetTypeInfo().Assembly.GetManifestResourceStream(resourceName.Invoke());
				int state;
				if (stream != null) {
					state = (-(-~maflmq.lhgaqa(3011) ^ maflmq.lhgaqa(3012)) - maflmq.lhgaqa(3013) ^ maflmq.lhgaqa(3014)) + maflmq.lhgaqa(3015);
				} else {
					state = ~(-maflmq.lhgaqa(3016) + maflmq.lhgaqa(3017) - maflmq.lhgaqa(3018) - maflmq.lhgaqa(3019)) - maflmq.lhgaqa(3020) ^ maflmq.lhgaqa(3021);
				}
				if (state == 0) {
					key = new byte[(-maflmq.lhgaqa(3022) >> maflmq.lhgaqa(0)) + maflmq.lhgaqa(3023)];
					// Fills the key buffer from the resource stream only when the computed state
					// is zero; the buffer length and read offset both come from maflmq values.
					stream.Read(key, -(~maflmq.lhgaqa(3024) + maflmq.lhgaqa(3025)) << maflmq.lhgaqa(19), key.Length);
				}
			}

			/// <summary>
			/// Works on a copy made by ToCharArray, so text itself is left unchanged. The index
			/// steps down from the end, and each visited char is XORed with the key byte chosen by
			/// the masked seed, ORed with the seed. Equal inputs therefore always give equal
			/// output.
			/// </summary>
			public string Decode(string text, int seed) {
				int index = text.Length;
				char[] chars = text.ToCharArray();
				while ((index -= ~maflmq.lhgaqa(3028) >> maflmq.lhgaqa(4)) >= (-((maflmq.lhgaqa(3029) - maflmq.lhgaqa(3030) + maflmq.lhgaqa(3031) ^ maflmq.lhgaqa(3032)) + maflmq.lhgaqa(3033)) + maflmq.lhgaqa(3034) - maflmq.lhgaqa(3035) ^ maflmq.lhgaqa(3036)) >> maflmq.lhgaqa(5)) {
					chars[index] = (char)(chars[index] ^ (key[seed & -(-(~maflmq.lhgaqa(3026) + maflmq.lhgaqa(3027) >> maflmq.lhgaqa(6)))] | seed));
				}
				return new string(chars);
			}
		}

		private delegate string ResourceNameProvider();
	}
}
