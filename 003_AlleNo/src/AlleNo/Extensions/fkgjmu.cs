/*
 * A collector whose ylwpel override has an empty body, so calling it adds nothing to any node.
 */
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
#pragma warning disable SYSLIB0014
using System.Security.Cryptography;




namespace AlleNo.Extensions{
	///<summary>
	///Collects nothing.
	///</summary>
	internal sealed class fkgjmu : fkgjmn
	{

		public fkgjmu(fkgjnr root) : base(root)
		{
		}

		public override void ylwpel()
		{
		}
	}
}
