/*
 * Mutable IForeignTestScan holding a title given at construction, plus four text fields that start
 * from ProtectedStrings lookups and can be overwritten through their setters.
 */
using System;
using System.Reflection;
using AlleNo.Extensions;
namespace AlleNo.Extensions;
internal class ScanInfo : IForeignTestScan
{
	private string title;

	private string notice = ProtectedStrings.Get(29418);

	private string publisher = ProtectedStrings.Get(29401);

	private string configuration = ProtectedStrings.Get(29361);

	private string licensee = ProtectedStrings.Get(29336);

	/// <summary>
	/// Reports the assembly that defines ScanInfo itself, whatever the caller's assembly is.
	/// </summary>
	public Assembly Assembly => typeof(ScanInfo).Assembly;

	/// <summary>
	/// Recomputed on each read, so two reads differ; ScanInfoSnapshot freezes one value.
	/// </summary>
	public DateTime Timestamp => DateTime.UtcNow;

	public string Title
	{
		get
		{
			return title;
		}
		set
		{
			title = value;
		}
	}

	public string Notice
	{
		get
		{
			return notice;
		}
		set
		{
			notice = value;
		}
	}

	public string Publisher
	{
		get
		{
			return publisher;
		}
		set
		{
			publisher = value;
		}
	}

	public string Configuration
	{
		get
		{
			return configuration;
		}
		set
		{
			configuration = value;
		}
	}

	public string Licensee
	{
		get
		{
			return licensee;
		}
		set
		{
			licensee = value;
		}
	}

	public ScanInfo(string title)
	{
		Title = title;
	}
}
