/*
 * Collects processor details from the ISystemInformation service into a new qqynuj. It adds that
 * object to the shared qqynuj as the only element of a one-item qqynuj array. Nothing is written
 * when the service is missing.
 */
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class ProcessorInfoSection : qqyntf
	{
		public ProcessorInfoSection(qqynuj data)
			: base(data)
		{
		}

		public override void vagkro()
		{
			// There is no try/catch here, so a failure propagates to the caller; SystemInfoSection
			// passes such failures to hvhnly.
			ISystemInformation runtimeLicense = LicenseServices.Current.GetService(typeof(ISystemInformation)) as ISystemInformation;
			if (runtimeLicense == null)
			{
				return;
			}

			qqynuj section = new qqynuj();
			// Name, id and type go through ovthta, while features and both counts go through
			// ovthsy.
			section.ovthta(qqyoen.nqiuyv(qqytdy.bvtfwe(88952), qqytdz.bvtfwh(1710)), runtimeLicense.ProcessorName);
			section.ovthta(qqyoen.nqiuyv(qqytdy.bvtfwe(88838), qqytdz.bvtfwh(1709)), runtimeLicense.ProcessorId);
			section.ovthta(qqyoen.nqiuyv(qqytdy.bvtfwe(88878), qqytdz.bvtfwh(1708)), runtimeLicense.ProcessorType);
			section.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88826), qqytdz.bvtfwh(1707)), runtimeLicense.ProcessorFeatures);
			section.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88912), qqytdz.bvtfwh(79)), runtimeLicense.ProcessorCount);
			section.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88971), qqytdz.bvtfwh(1711)), runtimeLicense.LogicalProcessorCount);
			ssvfby.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88731), qqytdz.bvtfwh(781)), new qqynuj[] { section });
		}
	}
}
