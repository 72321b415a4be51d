/*
 * Computes a 32-bit string hash by XOR-ing each visited character into the running value, then
 * multiplying.
 */
using AlleNo.Extensions;
namespace AlleNo.Extensions {
	internal sealed class StringHash
	{
		static internal uint Compute(string text) {
			uint hash = 0;int index;
			// Null text hashes to zero.
			if (text == null) { return hash; }
			hash = (uint)maflmq.lhgaqa(51);
			index = maflmq.lhgaqa(1);
			while (index < text.Length) { hash = (text[index] ^ hash) * (uint)maflmq.lhgaqa(52); index += maflmq.lhgaqa(0); }
			return hash;
		}
	}
}
