/*
 * Adapts a System.ComponentModel.LicenseContext to Babel's ILicenseContext and service provider.
 * Key storage is delegated to the wrapped context, and an optional fallback context is consulted
 * for settings and services.
 */
using System;
using Babel.Licensing;

namespace AlleNo.Extensions;

internal sealed class pymnow : ILicenseContext, ILicenseServiceProvider
{
	private ILicenseContext fallbackContext;

	private readonly System.ComponentModel.LicenseContext context;

	private ContextSettings settings;

	public pymnow(System.ComponentModel.LicenseContext context)
	{
		if (context == null)
		{
			throw new ArgumentNullException(pymoah.vflain(pymsgz.mckicg(119965), pymsha.mckicj(455)));
		}
		this.context = context;
		settings = new ContextSettings();
	}

	public string ContextName
	{
		get
		{
			// The returned name depends only on whether the wrapped context is in design-time
			// mode.
			if (context.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
			{
				return pymoah.vflain(pymsgz.mckicg(119939), pymsha.mckicj(1405));
			}
			return pymoah.vflain(pymsgz.mckicg(120162), pymsha.mckicj(1406));
		}
	}

	public ILicenseContext FallbackContext
	{
		get
		{
			return fallbackContext;
		}
		set
		{
			fallbackContext = value;
		}
	}

	public ContextSettings Settings
	{
		get
		{
			// While a fallback is set its settings win; the setter writes only the local copy,
			// which becomes visible again once the fallback is cleared.
			if (fallbackContext != null)
			{
				return fallbackContext.Settings;
			}
			return settings;
		}
		set
		{
			settings = value;
		}
	}

	public object GetService(Type serviceType)
	{
		// The wrapped context is asked first, and the fallback only when that returns null.
		object service = context.GetService(serviceType);
		if (service != null)
		{
			return service;
		}
		ILicenseContext fallback = FallbackContext;
		if (fallback != null)
		{
			return fallback.GetService(serviceType);
		}
		return null;
	}

	public string LoadLicenseKey(Type type)
	{
		return context.GetSavedLicenseKey(type, null);
	}

	public void SaveLicenseKey(Type type, string key)
	{
		context.SetSavedLicenseKey(type, key);
	}
}
