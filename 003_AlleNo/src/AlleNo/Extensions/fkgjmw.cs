/*
 * Reads the processor counts, features, type, identifier and name from the licensing runtime's
 * system information service and gathers them into a new fkgjnr node. That node is then attached
 * to the inherited pgvcrk, wrapped in a one-element array. When the service cannot be obtained as
 * ISystemInformation, nothing is added.
 */
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
#pragma warning disable SYSLIB0014
using System.Security.Cryptography;


using LicenseServices = Babel.Licensing.LicenseServices;
using ISystemInformation = Babel.Licensing.ISystemInformation;

namespace AlleNo.Extensions{
	///<summary>
	///Adds the processor details.
	///</summary>
	internal sealed class fkgjmw : fkgjmn
	{

		public fkgjmw(fkgjnr root) : base(root)
		{
		}

		public override void ylwpel()
		{
			var systemInformation = LicenseServices.Current.GetService(typeof(ISystemInformation)) as ISystemInformation;
			
			if (systemInformation != null)
			{
				var node = new fkgjnr();
				node.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(70789), fkgozg.fmodpn(85)), systemInformation.ProcessorCount);
                node.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(70830), fkgozg.fmodpn(1721)), systemInformation.LogicalProcessorCount);
                node.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71135), fkgozg.fmodpn(1717)), systemInformation.ProcessorFeatures);

				node.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(70931), fkgozg.fmodpn(1718)), systemInformation.ProcessorType);
				node.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(70971), fkgozg.fmodpn(1719)), systemInformation.ProcessorId);
				node.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(71005), fkgozg.fmodpn(1720)), systemInformation.ProcessorName);

				// The node is attached only after all six values are set. Unlike the operating
				// system collector, which attaches its node directly, this one passes a
				// single-element fkgjnr array.
				pgvcrk.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71102), fkgozg.fmodpn(790)), new fkgjnr[] { node });
			}
		}
	}
}
