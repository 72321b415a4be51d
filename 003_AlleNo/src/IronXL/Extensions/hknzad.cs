/*
 * Wraps one set of key parameters to turn key pairs into bytes and back, make new key pairs, and
 * sign or check data. The byte layout is a 16-bit parameter kind, then the length-prefixed public
 * key, then optionally the length-prefixed private key. Reading that layout also replaces the
 * parameters this instance holds. Signing and checking both run the data through the same digest
 * and signer types.
 */
using System;
using System.IO;
namespace IronXL.Extensions {
	internal sealed class hknzad {
		hknzdt random;
		hknyuq keyParameters;
		internal hknyuq olgiif { get { return keyParameters; } }
		public hknzad(hknyuq parameters) {
			random = new hknzdt();
			keyParameters = parameters;
		}
		public byte[] uqvfbt(hknzac keyPair) {
			var stream = new MemoryStream();
			using (var writer = new BinaryWriter(stream)) {
				// Written as a 16-bit value because uqvfbu reads it back with ReadInt16; the
				// widths must stay matched.
				writer.Write((short)keyParameters.qjdljn);
				var encoder = new hknzag();
				byte[] publicKey = encoder.uiroay(keyPair.fyoqrg);
				writer.Write(publicKey.Length);
				writer.Write(publicKey);
				// With no private key the output ends right after the public key, which uqvfbu
				// detects by stream position.
				if (!string.IsNullOrEmpty(keyPair.fyoqrh)) {
					byte[] privateKey = encoder.uiroay(keyPair.fyoqrh);
					writer.Write(privateKey.Length);
					writer.Write(privateKey);
				}
			}
			return stream.ToArray();
		}

		public hknzac uqvfbu(byte[] data) {
			hknzac keyPair = default(hknzac);
			var stream = new MemoryStream(data);
			using (var reader = new BinaryReader(stream)) {
				hknyux kind = (hknyux)reader.ReadInt16();
				// Side effect: later calls on this instance use the parameters named by the stored
				// kind.
				keyParameters = hknyur.vpdmqi(kind);
				var encoder = new hknzag();
				int publicLength = reader.ReadInt32();
				byte[] publicKey = new byte[publicLength];
				reader.Read(publicKey, 0, publicLength);
				keyPair.fyoqrg = encoder.uiroaz(publicKey);
				// Any bytes left after the public key are taken as the private key section.
				if (stream.Position < data.Length) {
					int privateLength = reader.ReadInt32();
					byte[] privateKey = new byte[privateLength];
					reader.Read(privateKey, 0, privateLength);
					keyPair.fyoqrh = encoder.uiroaz(privateKey);
				}
			}
			return keyPair;
		}
		public hknzac uqvfbv() {
			var generator = new hknzfn();
			// Uses the random source created in the constructor, unlike signing, which uses a
			// fixed one.
			var generationParameters = new hknzff(keyParameters.qjdljq, random);
			generator.rcdyas(generationParameters);
			hknzdv pair = generator.rcdyat();
			hknzac keyPair = default(hknzac);
			var encoder = new hknzag();
			keyPair.fyoqrh = encoder.uiroaz(((hknzfh)pair.gymmka).bethkn.toqdrs());
			keyPair.fyoqrg = encoder.uiroaz(((hknzfi)pair.gymmjz).depyon.gymilf());
			return keyPair;
		}
		public byte[] uqvfbw(String privateKey, byte[] data) {
			if (privateKey == null) {
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60493), hkocwy.eudxrm(1349)));
			}
			if (privateKey.Length == 0) {
				throw new ArgumentException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60493), hkocwy.eudxrm(1349)));
			}
			var encoder = new hknzag();
			var keyParameter = new hknzfh(new hknzbr(encoder.uiroay(privateKey)), keyParameters.qjdljq);
			byte[][] seeds = new byte[1][];
			seeds[0] = keyParameters.qjdljo;
			// The signer draws its random bytes from qjdljo, handed out in order, so each signing
			// call replays the same bytes.
			hknzdt fixedRandom = hknzae.suuixg(seeds);
			var signingParameters = new hknzfd(keyParameter, fixedRandom);
			var signer = new hknzeu();
			signer.xycsjj(true, signingParameters);
			var digest = new hknzfw();
			digest.pcortf(data, 0, data.Length);
			byte[] hash = new byte[hkocwy.eudxrm(9)];
			digest.yiwuyq(hash, 0);
			hknzbr[] signature = signer.xycsjk(hash);
			// Only the second signature component is returned; the first must encode to qjdljr or
			// signing fails, and uqvfbx supplies qjdljr as that component.
			if (encoder.uiroaz(signature[0].toqdrs()) != keyParameters.qjdljr) {
				throw new InvalidOperationException(hknzkg.nwhvvs(hkocxb.eudxrw("", 57582), hkocwy.eudxrm(1350)));
			}
			return signature[1].toqdrs();
		}
		public bool uqvfbx(String publicKey, byte[] data, byte[] signature) {
			if (publicKey == null) {
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 57713), hkocwy.eudxrm(1351)));
			}
			if (publicKey.Length == 0) {
				throw new ArgumentException(hknzkg.nwhvvs(hkocxb.eudxrw("", 57713), hkocwy.eudxrm(1351)));
			}
			if (data == null) {
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62118), hkocwy.eudxrm(1352)));
			}
			if (signature == null) {
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62259), hkocwy.eudxrm(1353)));
			}
			var encoder = new hknzag();
			// The decoded public key passes through qjdljp.ycrisp before it becomes the key
			// parameter.
			var keyParameter = new hknzfi(keyParameters.qjdljp.ycrisp(encoder.uiroay(publicKey)), keyParameters.qjdljq);
			var signer = new hknzeu();
			signer.xycsjj(false, keyParameter);
			var digest = new hknzfw();
			digest.pcortf(data, 0, data.Length);
			byte[] hash = new byte[hkocwy.eudxrm(9)];
			digest.yiwuyq(hash, 0);
			return signer.xycsjl(hash, new hknzbr(encoder.uiroay(keyParameters.qjdljr)), new hknzbr(signature));
		}
	}
}
