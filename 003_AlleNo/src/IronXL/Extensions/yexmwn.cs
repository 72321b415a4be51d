/*
 * Holds a named string value with an optional key and reports each property read to registered
 * yexmxf listeners through xtcgox, passing this object and an argument array carrying the name;
 * setters notify no one. The public constructors require a name, and the two-argument one also
 * requires a value.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions;

internal sealed class yexmwn : yexmxg
{
	private string key;

	private string name;

	private string value;

	private List<yexmxf> listeners = new List<yexmxf>();

	public IEnumerable<yexmxf> toeikm => listeners;

	public string toeikn
	{
		get
		{
			object[] args = new object[yexryu.qobowp(3)];
			args[yexryu.qobowp(1)] = name;
			args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(91369), yexryu.qobowp(1340));
			xtcgox(args);
			return key;
		}
		set
		{
			key = value;
		}
	}

	public string Name
	{
		get
		{
			object[] args = new object[yexryu.qobowp(3)];
			args[yexryu.qobowp(1)] = name;
			args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(91366), yexryu.qobowp(125));
			xtcgox(args);
			return name;
		}
		set
		{
			name = value;
		}
	}

	public string cqjjbr
	{
		get
		{
			object[] args = new object[yexryu.qobowp(3)];
			args[yexryu.qobowp(1)] = name;
			args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(91381), yexryu.qobowp(1341));
			xtcgox(args);
			return this.value;
		}
		set
		{
			// this.value names the field; the bare value is the setter's implicit parameter.
			this.value = value;
		}
	}

	protected yexmwn()
	{
	}

	public yexmwn(string name, string value)
		: this()
	{
		if (name == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(91269), yexryu.qobowp(1342)));
		}
		if (value == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(91288), yexryu.qobowp(1343)));
		}
		this.name = name;
		this.value = value;
	}

	public yexmwn(string name)
		: this()
	{
		if (name == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(91304), yexryu.qobowp(1344)));
		}
		this.name = name;
	}

	/// <summary>
	/// The fields are strings, so copying references is enough; the copy starts with its own empty
	/// listener list from the field initializer.
	/// </summary>
	public yexmwn(yexmwn other)
	{
		if (other == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(91327), yexryu.qobowp(1345)));
		}
		key = other.key;
		name = other.name;
		value = other.value;
	}

	public void xtcgov(yexmxf listener)
	{
		if (listener == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(91215), yexryu.qobowp(1346)));
		}
		listeners.Add(listener);
	}

	public void xtcgow(yexmxf listener)
	{
		if (listener == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(91222), yexryu.qobowp(1347)));
		}
		// Removes only the first matching registration; an unregistered listener is ignored.
		listeners.Remove(listener);
	}

	public void xtcgox(params object[] args)
	{
		using List<yexmxf>.Enumerator enumerator = listeners.GetEnumerator();
		while (enumerator.MoveNext())
		{
			enumerator.Current.xlaopi(this, args);
		}
	}
}
