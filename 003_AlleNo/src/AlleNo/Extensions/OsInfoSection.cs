/*
 * Writes operating-system details from Environment.OSVersion into a new nested qqynuj: platform,
 * version, service pack and whether the OS is 64-bit. It then adds that nested object to the
 * shared qqynuj under a single key.
 */
using System;

namespace AlleNo.Extensions
{
	internal sealed class OsInfoSection : qqyntf
	{
		public OsInfoSection(qqynuj data)
			: base(data)
		{
		}

		public override void vagkro()
		{
			try
			{
				OperatingSystem environment = Environment.OSVersion;
				if (environment == null)
				{
					return;
				}

				qqynuj section = new qqynuj();
				section.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88697), qqytdz.bvtfwh(1702)), environment.Platform);
				section.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88694), qqytdz.bvtfwh(1703)), environment.Version);
				section.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88738), qqytdz.bvtfwh(1705)), environment.ServicePack);
				section.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88668), qqytdz.bvtfwh(1704)), Environment.Is64BitOperatingSystem);
				ssvfby.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88708), qqytdz.bvtfwh(1706)), section);
			}
			catch (Exception ex)
			{
				base.hvhnly(ex);
			}
		}
	}
}
