/*
 * Declares a code access security attribute that can be applied, repeatedly and without
 * inheritance, to classes, constructors, methods, structs or assemblies. It keeps eight string
 * settings and two qqyslg settings, each behind a plain get/set property so they can be written in
 * attribute syntax. The constructor hands the chosen action straight to the base attribute.
 * CreatePermission returns null, so the stored settings are never turned into a permission object.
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
	sealed class qqyslh : CodeAccessSecurityAttribute
	{
		/// <summary>
		/// These fields are touched only by their matching properties below; CreatePermission does
		/// not read any of them.
		/// </summary>
		string append;

		string pathDiscovery;

		string read;

		string write;

		string viewAccessControl;

		string changeAccessControl;

		string all;

		string viewAndModify;

		qqyslg allFiles;

		qqyslg allLocalFiles;

		public qqyslh(SecurityAction action)
			: base(action)
		{
		}

		public string hwhnnv
		{
			get { return append; }
			set { append = value; }
		}

		public string hwhnnw
		{
			get { return pathDiscovery; }
			set { pathDiscovery = value; }
		}

		public string hwhnnx
		{
			get { return read; }
			set { read = value; }
		}

		public string hwhnny
		{
			get { return write; }
			set { write = value; }
		}

		public string hwhnnz
		{
			get { return viewAccessControl; }
			set { viewAccessControl = value; }
		}

		public string hwhnoa
		{
			get { return changeAccessControl; }
			set { changeAccessControl = value; }
		}

		/// <summary>
		/// Marked Obsolete, so the compiler warns wherever hwhnob is used, including in attribute
		/// arguments.
		/// </summary>
		[Obsolete]
		public string hwhnob
		{
			get { return all; }
			set { all = value; }
		}

		public string hwhnoc
		{
			get { return viewAndModify; }
			set { viewAndModify = value; }
		}

		public qqyslg hwhnod
		{
			get { return allFiles; }
			set { allFiles = value; }
		}

		public qqyslg hwhnoe
		{
			get { return allLocalFiles; }
			set { allLocalFiles = value; }
		}
		public override System.Security.IPermission CreatePermission()
		{
			return null;
		}

	}
}
