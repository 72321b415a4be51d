using System;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
#pragma warning disable SYSLIB0014
using System.Security.Cryptography;




namespace AlleNo.Extensions{
	///<summary>
	///Adds the operating system details.
	///</summary>
	internal sealed class fkgjmv : fkgjmn
	{

		public fkgjmv(fkgjnr root) : base(root)
		{
		}

		public override void ylwpel()
		{
			// Exceptions are handed to maswgc rather than thrown out of ylwpel.
			try
			{
				// Platform detection.
				var osVersion = System.Environment.OSVersion;
				if (osVersion != null)
				{
					// Values fill a fresh node that is attached to pgvcrk only at the end, so an
					// exception midway adds no partial sub-tree.
					var node = new fkgjnr();
					
					// Platform and Version.
					node.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71260), fkgozg.fmodpn(1712)), osVersion.Platform);
					node.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71275), fkgozg.fmodpn(1713)), osVersion.Version);

					// Is 64-bit operating system flag.
					node.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71041), fkgozg.fmodpn(1714)), System.Environment.Is64BitOperatingSystem);
					
					// Service pack.
					node.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71063), fkgozg.fmodpn(1715)), osVersion.ServicePack);

					// Attach the created sub-tree.
					pgvcrk.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71097), fkgozg.fmodpn(1716)), node);
				}
			}
			catch (Exception ex)
			{
				maswgc(ex);
			}
		}
	}
}
