/*
 * Holds a second fixed set of ECDsa key material with the same shape as qqynsq. It differs only in
 * the table indices it reads and the key size it reports, and all its fields are filled once in
 * the constructor.
 */
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class qqynsr : qqynsl
	{
		private byte[] keyBytes;

		private qqynvy keyPoint;

		private qqynzk keyParameters;

		private string keyText;

		public ECDsaKeySize tgbnpx => (ECDsaKeySize)qqytdz.bvtfwh(7);

		public byte[] tgbnpy => keyBytes;

		public qqynvy tgbnpz => keyPoint;

		public qqynzk tgbnqa => keyParameters;

		public string tgbnqb => keyText;

		public qqynsr()
		{
			qqyodj settings = default(qqyodj);
			keyBytes = qqynww.tqfbym(new qqynvw(qqyoen.nqiuyv(qqytdy.bvtfwe(79056), qqytdz.bvtfwh(244)), qqytdz.bvtfwh(30)));
			settings = qqyodz.wvcrxr(qqyoen.nqiuyv(qqytdy.bvtfwe(77952), qqytdz.bvtfwh(1345)));
			keyPoint = settings.xbtonq;
			keyParameters = new qqynzk(settings.xbtonq, settings.xbtonr, settings.xbtons, settings.xbtont);
			keyText = qqyoen.nqiuyv(qqytdy.bvtfwe(78060), qqytdz.bvtfwh(995));
		}
	}
}
