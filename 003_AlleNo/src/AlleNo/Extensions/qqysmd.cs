/*
 * Security attribute holding file, hex, name and xml strings plus a unicode flag, each behind a
 * get/set property. The constructor gives the base attribute qqytdz.bvtfwh(1) instead of its own
 * action argument. CreatePermission and ruqbpw both return null without reading the stored values.
 */
using System;
using System.Security;
using System.Security.Policy;

using System.Security.Permissions;

namespace AlleNo.Extensions
{
	[AttributeUsage(AttributeTargets.Class
		| AttributeTargets.Constructor
		| AttributeTargets.Method
		| AttributeTargets.Struct
		| AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
	sealed class qqysmd : CodeAccessSecurityAttribute
	{
		string file;

		string hex;

		string name;

		bool unicodeEncoded;

		string xml;

		/// <summary>
		/// The action argument is discarded; the base action comes from qqytdz.bvtfwh(1) cast to
		/// SecurityAction.
		/// </summary>
		public qqysmd(SecurityAction action)
			: base((SecurityAction)qqytdz.bvtfwh(1))
		{
		}

		public string rplrde
		{
			get { return file; }
			set { file = value; }
		}

		public string rplrdf
		{
			get { return hex; }
			set { hex = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public bool rplrdg
		{
			get { return unicodeEncoded; }
			set { unicodeEncoded = value; }
		}

		public string rplrdh
		{
			get { return xml; }
			set { xml = value; }
		}
		public override System.Security.IPermission CreatePermission()
		{
			return null;
		}

		/// <summary>
		/// Returns null for the qqysjm result without consulting the file, hex, name, xml or flag
		/// settings.
		/// </summary>
		public qqysjm ruqbpw()
		{
			return null;
		}
	}
}
