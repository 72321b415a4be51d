/*
 * Defines two EventArgs types. Each carries a required, read-only identifier string fixed at
 * construction and a separately settable ProxySettings or TwoFactorAuth value, which any holder of
 * the args can assign afterwards.
 */
using IronXL.Options;
using System;

namespace IronXL.Extensions
{
	internal sealed class ProxySettingsEventArg : EventArgs
	{
		private string m_networkShare;

		private ProxySettings m_proxy;

		public string NetworkShare => m_networkShare;

		public ProxySettings Proxy
		{
			get
			{
				return m_proxy;
			}
			set
			{
				m_proxy = value;
			}
		}

		public ProxySettingsEventArg(string networkShare)
		{
			// Null is rejected up front, so NetworkShare is never null; an empty string is still
			// accepted.
			if (networkShare == null)
			{
				throw new ArgumentNullException("networkShare");
			}
			m_networkShare = networkShare;
		}
	}

	internal sealed class TwoFactorEventArgs : EventArgs
	{
		private string m_authHandle;

		private TwoFactorAuth m_twoFactorAuth;

		public string AuthHandle => m_authHandle;

		public TwoFactorAuth TwoFactorAuth
		{
			get
			{
				return m_twoFactorAuth;
			}
			set
			{
				m_twoFactorAuth = value;
			}
		}

		public TwoFactorEventArgs(string authHandle)
		{
			// The same null rule applies here, so AuthHandle is never null.
			if (authHandle == null)
			{
				throw new ArgumentNullException("authHandle");
			}
			m_authHandle = authHandle;
		}
	}
}
