/*
 * Security attribute holding nine boolean flags and one HostProtectionResource value, each exposed
 * through a get/set property for attribute syntax. Both constructors give the base attribute the
 * action from qqytdz.bvtfwh(1), so the action a caller names has no effect. CreatePermission
 * returns null, so the stored flags are kept but never turned into a permission.
 */
using System;
using System.Security;
using System.Security.Policy;
using System.Security.Permissions;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Unlike the other attributes in this namespace, this one may also be placed on delegates.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class
		| AttributeTargets.Constructor
		| AttributeTargets.Method
		| AttributeTargets.Struct
		| AttributeTargets.Delegate
		| AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
	sealed class qqyslk : CodeAccessSecurityAttribute
	{
		/// <summary>
		/// The fields are read and written only through the properties below; neither constructor
		/// nor CreatePermission consults them.
		/// </summary>
		bool externalProcessMgmt;

		bool externalThreading;

		bool mayLeakOnAbort;

		HostProtectionResource resources;

		bool securityInfrastructure;

		bool selfAffectingProcessMgmt;

		bool selfAffectingThreading;

		bool sharedState;

		bool synchronization;

		bool userInterface;

		public override System.Security.IPermission CreatePermission()
		{
			return null;
		}

		/// <summary>
		/// The parameterless form allows the attribute to be written without naming an action.
		/// </summary>
		public qqyslk()
			: base((SecurityAction)qqytdz.bvtfwh(1))
		{
		}

		/// <summary>
		/// The action argument is ignored, so this overload ends up with the same base action as
		/// the parameterless one.
		/// </summary>
		public qqyslk(SecurityAction action)
			: base((SecurityAction)qqytdz.bvtfwh(1))
		{
		}

		public bool cuidkr
		{
			get { return externalProcessMgmt; }
			set { externalProcessMgmt = value; }
		}

		public bool cuidks
		{
			get { return externalThreading; }
			set { externalThreading = value; }
		}

		public bool cuidkt
		{
			get { return mayLeakOnAbort; }
			set { mayLeakOnAbort = value; }
		}

		/// <summary>
		/// HostProtectionResource is a flags enum, so the stored value may combine several resource
		/// bits; it is kept exactly as assigned.
		/// </summary>
		public HostProtectionResource cuidku
		{
			get
			{
				return resources;
			}
			set { resources = value; }
		}

		public bool cuidkv
		{
			get { return securityInfrastructure; }
			set { securityInfrastructure = value; }
		}

		public bool cuidkw
		{
			get { return selfAffectingProcessMgmt; }
			set { selfAffectingProcessMgmt = value; }
		}

		public bool cuidkx
		{
			get { return selfAffectingThreading; }
			set { selfAffectingThreading = value; }
		}

		public bool cuidky
		{
			get { return sharedState; }
			set { sharedState = value; }
		}

		public bool cuidkz
		{
			get { return synchronization; }
			set { synchronization = value; }
		}

		public bool cuidla
		{
			get { return userInterface; }
			set { userInterface = value; }
		}
	}
}
