/*
 * Holds one fixed set of ECDsa key material behind the qqynsl members, exposed as read-only
 * properties. The constructor fills all four fields once, from strings that qqyoen.nqiuyv produces
 * from table lookups. The key size is looked up again on each read. xldmuz is a separate static
 * mapping from one int to another, built entirely from qqytdz.bvtfwh lookups.
 */
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class qqynsq : qqynsl
	{
		private byte[] keyBytes;

		private qqynvy keyPoint;

		private qqynzk keyParameters;

		private string keyText;

		public ECDsaKeySize tgbnpx => (ECDsaKeySize)qqytdz.bvtfwh(6);

		public byte[] tgbnpy => keyBytes;

		public qqynvy tgbnpz => keyPoint;

		public qqynzk tgbnqa => keyParameters;

		public string tgbnqb => keyText;

		public qqynsq()
		{
			qqyodj settings = default(qqyodj);
			keyBytes = qqynww.tqfbym(new qqynvw(qqyoen.nqiuyv(qqytdy.bvtfwe(68215), qqytdz.bvtfwh(1307)), qqytdz.bvtfwh(30)));
			settings = qqyodz.wvcrxr(qqyoen.nqiuyv(qqytdy.bvtfwe(68549), qqytdz.bvtfwh(1308)));
			// keyPoint is the same xbtonq value passed first to qqynzk, so tgbnpz and tgbnqa
			// agree.
			keyPoint = settings.xbtonq;
			keyParameters = new qqynzk(settings.xbtonq, settings.xbtonr, settings.xbtons, settings.xbtont);
			keyText = qqyoen.nqiuyv(qqytdy.bvtfwe(78881), qqytdz.bvtfwh(1309));
		}

		internal static int xldmuz(int mp)
		{
			int value = mp;
			// This check runs before the switch, so a match here wins even if the offset below
			// would also select a case.
			if (value == (qqytdz.bvtfwh(1313) ^ qqytdz.bvtfwh(1314)))
			{
				return ~(~qqytdz.bvtfwh(1341) + qqytdz.bvtfwh(1342)) + qqytdz.bvtfwh(1343);
			}
			switch (value - (-(~-qqytdz.bvtfwh(1310) - qqytdz.bvtfwh(1311)) ^ qqytdz.bvtfwh(1312)))
			{
				case 5:
					return -qqytdz.bvtfwh(1315) - qqytdz.bvtfwh(1316) + qqytdz.bvtfwh(1317) + qqytdz.bvtfwh(1318);
				case 3:
					// Shift binds looser than subtraction and XOR looser than shift, so this is
					// ((a - b) >> c) ^ d.
					return qqytdz.bvtfwh(1319) - qqytdz.bvtfwh(1320) >> qqytdz.bvtfwh(5) ^ qqytdz.bvtfwh(1321);
				case 6:
					return -(qqytdz.bvtfwh(1322) ^ qqytdz.bvtfwh(1323)) + qqytdz.bvtfwh(1324);
				case 13:
					return ~(qqytdz.bvtfwh(1325) ^ qqytdz.bvtfwh(1326));
				case 2:
					return qqytdz.bvtfwh(1327) + qqytdz.bvtfwh(1328) >> qqytdz.bvtfwh(5);
				case 8:
					return qqytdz.bvtfwh(1329) ^ qqytdz.bvtfwh(1330);
				case 4:
					return ~(qqytdz.bvtfwh(1331) >> qqytdz.bvtfwh(4));
				case 15:
					return qqytdz.bvtfwh(1332) + qqytdz.bvtfwh(1333) << qqytdz.bvtfwh(5) >> qqytdz.bvtfwh(6) << qqytdz.bvtfwh(4) >> qqytdz.bvtfwh(4);
				case 0:
					return (qqytdz.bvtfwh(1334) ^ qqytdz.bvtfwh(1335)) - qqytdz.bvtfwh(1336);
				case 11:
					return ~-(-qqytdz.bvtfwh(1337) + qqytdz.bvtfwh(1338));
				case 16:
					return (qqytdz.bvtfwh(1339) ^ qqytdz.bvtfwh(1340)) >> qqytdz.bvtfwh(0);
				default:
					// ~x ^ x sets every bit, so the default always returns -1.
					return ~qqytdz.bvtfwh(1344) ^ qqytdz.bvtfwh(1344);
			}
		}
	}
}
