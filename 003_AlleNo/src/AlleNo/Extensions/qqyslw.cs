/*
 * Security attribute that carries the same six key-container settings as qqyslt, namely key store,
 * provider name, provider type, container name, key spec and qqyslx flags, as get/set properties
 * so they can be written in attribute syntax. The constructor forwards the action to the base
 * attribute. CreatePermission returns null, so nothing converts these settings into a permission
 * or a qqyslt entry.
 */
using System;
using System.Security;
using System.Security.Policy;
using System.Security.Cryptography;
using System.Security.Permissions;

namespace AlleNo.Extensions
{
	[AttributeUsage(AttributeTargets.Class
		| AttributeTargets.Constructor
		| AttributeTargets.Method
		| AttributeTargets.Struct
		| AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
	sealed class qqyslw : CodeAccessSecurityAttribute
	{
		/// <summary>
		/// The fields match those of qqyslt one for one, but no code here copies values between the
		/// two types.
		/// </summary>
		string keyStore;

		string providerName;

		int providerType;

		string keyContainerName;

		int keySpec;

		qqyslx flags;

		public qqyslw(SecurityAction action)
			: base(action)
		{
		}

		public string emakjh
		{
			get { return keyStore; }
			set { keyStore = value; }
		}

		public string emakji
		{
			get { return providerName; }
			set { providerName = value; }
		}

		/// <summary>
		/// No range check is applied; any integer provider type or key spec is stored exactly as
		/// given.
		/// </summary>
		public int emakjj
		{
			get { return providerType; }
			set { providerType = value; }
		}

		public string emakjk
		{
			get { return keyContainerName; }
			set { keyContainerName = value; }
		}

		public int emakjl
		{
			get
			{
				return keySpec;
			}
			set { keySpec = value; }
		}

		public qqyslx emakjm
		{
			get { return flags; }
			set { flags = value; }
		}
		public override System.Security.IPermission CreatePermission()
		{
			return null;
		}

	}
}
