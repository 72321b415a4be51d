/*
 * A mutable dxrdos built from a key. Its four string values start from fixed defaults and can be
 * reassigned through setters.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions;

internal class dxrdok : dxrdos
{
	private string key;

	private string firstValue = dxrdqr.kfvkop(29822);

	private string secondValue = dxrdqr.kfvkop(29811);

	private string thirdValue = dxrdqr.kfvkop(29724);

	private string fourthValue = dxrdqr.kfvkop(29735);

	/// <summary>
	/// Always reports the assembly that contains this type.
	/// </summary>
	public Assembly yecyyq => typeof(dxrdok).Assembly;

	/// <summary>
	/// Evaluated on every read, so two reads normally return different times. dxrdoj copies one
	/// reading to fix it.
	/// </summary>
	public DateTime yecyyr => DateTime.UtcNow;

	public string yecyys
	{
		get
		{
			return key;
		}
		set
		{
			key = value;
		}
	}

	public string yecyyt
	{
		get
		{
			return firstValue;
		}
		set
		{
			firstValue = value;
		}
	}

	public string yecyyu
	{
		get
		{
			return secondValue;
		}
		set
		{
			secondValue = value;
		}
	}

	public string yecyyv
	{
		get
		{
			return thirdValue;
		}
		set
		{
			thirdValue = value;
		}
	}

	public string yecyyw
	{
		get
		{
			return fourthValue;
		}
		set
		{
			fourthValue = value;
		}
	}

	/// <summary>
	/// Only the key is set. The other values keep their field defaults until changed.
	/// </summary>
	public dxrdok(string key)
	{
		yecyys = key;
	}
}
