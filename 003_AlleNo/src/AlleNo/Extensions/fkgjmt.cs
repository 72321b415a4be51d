/*
 * Reads the total physical memory and the current memory usage from the licensing runtime's system
 * information service. It stores each value under its own key in the inherited pgvcrk node, and
 * adds nothing when that service is unavailable.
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
	///Adds the physical memory size and the current memory usage.
	///</summary>
	internal sealed class fkgjmt : fkgjmn
	{

		public fkgjmt(fkgjnr root) : base(root)
		{
		}

		public override void ylwpel()
		{
			var systemInformation = LicenseServices.Current.GetService(typeof(ISystemInformation)) as ISystemInformation;
			
			// The lookup above uses as, so a missing or differently typed service leaves pgvcrk
			// unchanged.
			if (systemInformation != null)
			{
				pgvcrk.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71405), fkgozg.fmodpn(1710)), systemInformation.TotalPhysicalMemory);
				pgvcrk.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71207), fkgozg.fmodpn(1711)), systemInformation.CurrentMemoryUsage);
			}
		}
	}
}
