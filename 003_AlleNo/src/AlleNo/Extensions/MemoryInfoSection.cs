/*
 * Adds total physical memory and current memory usage, read from the ISystemInformation service,
 * to the qqynuj passed in; nothing is written when that service is unavailable.
 */
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class MemoryInfoSection : qqyntf
	{

		public MemoryInfoSection(qqynuj data)
			: base(data)
		{
		}

		public override void vagkro()
		{
			ISystemInformation runtimeLicense = LicenseServices.Current.GetService(typeof(ISystemInformation)) as ISystemInformation;
			if (runtimeLicense == null)
			{
				return;
			}

			ssvfby.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88520), qqytdz.bvtfwh(1700)), runtimeLicense.TotalPhysicalMemory);
			ssvfby.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88626), qqytdz.bvtfwh(1701)), runtimeLicense.CurrentMemoryUsage);
		}
	}
}
