/*
 * Holds a named item with a key, text, optional timestamp and two byte buffers, and reports reads
 * to registered yexmxf listeners. Every getter except toeikm fills an argument array with the name
 * and a string from yexnkv.crgplb, passes it to xtcgox so each listener's xlaopi receives this
 * object and the array, then returns the field; setters store without notifying. The copy
 * constructor does not carry listeners over.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions;

internal sealed class yexmwm : yexmxg
{
	private string key;

	private string name;

	private string text;

	private DateTime? timestamp;

	private byte[] data;

	private byte[] extraData;

	private List<yexmxf> listeners = new List<yexmxf>();

	public IEnumerable<yexmxf> toeikm => listeners;

	public string toeikn
	{
		get
		{
			object[] args = new object[yexryu.qobowp(3)];
			args[yexryu.qobowp(1)] = name;
			args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(91522), yexryu.qobowp(1329));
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
			args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(91547), yexryu.qobowp(1330));
			xtcgox(args);
			return name;
		}
		set
		{
			name = value;
		}
	}

	public string qxbinw
	{
		get
		{
			object[] args = new object[yexryu.qobowp(3)];
			args[yexryu.qobowp(1)] = name;
			args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(91566), yexryu.qobowp(792));
			xtcgox(args);
			return text;
		}
		set
		{
			text = value;
		}
	}

	public DateTime? toeiko
	{
		get
		{
			object[] args = new object[yexryu.qobowp(3)];
			args[yexryu.qobowp(1)] = name;
			args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(91464), yexryu.qobowp(1331));
			xtcgox(args);
			return timestamp;
		}
		set
		{
			timestamp = value;
		}
	}

	public byte[] qxbinx
	{
		get
		{
			object[] args = new object[yexryu.qobowp(3)];
			args[yexryu.qobowp(1)] = name;
			args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(91497), yexryu.qobowp(1332));
			xtcgox(args);
			return data;
		}
		set
		{
			data = value;
		}
	}

	public byte[] qxbiny
	{
		get
		{
			object[] args = new object[yexryu.qobowp(3)];
			args[yexryu.qobowp(1)] = name;
			args[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(91516), yexryu.qobowp(1333));
			xtcgox(args);
			return extraData;
		}
		set
		{
			extraData = value;
		}
	}

	/// <summary>
	/// Leaves name and every other field unset, unlike the public constructors, which reject a null
	/// name.
	/// </summary>
	protected yexmwm()
	{
	}

	public yexmwm(string name)
		: this()
	{
		if (name == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(91510), yexryu.qobowp(1334)));
		}
		this.name = name;
	}

	public yexmwm(string name, byte[] data)
		: this()
	{
		if (name == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(91397), yexryu.qobowp(1335)));
		}
		if (data == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(91416), yexryu.qobowp(1336)));
		}
		this.name = name;
		this.data = data;
	}

	/// <summary>
	/// Does not chain to this(), but the field initializer still gives the copy its own empty
	/// listener list.
	/// </summary>
	public yexmwm(yexmwm other)
	{
		if (other == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(91439), yexryu.qobowp(1337)));
		}
		key = other.key;
		name = other.name;
		text = other.text;
		timestamp = other.timestamp;
		if (other.data != null)
		{
			// Buffers are cloned so the copy and the source never share an array; a null buffer
			// stays null.
			data = (byte[])other.data.Clone();
		}
		if (other.extraData != null)
		{
			extraData = (byte[])other.extraData.Clone();
		}
	}

	public void xtcgov(yexmxf listener)
	{
		if (listener == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(91455), yexryu.qobowp(1338)));
		}
		// Duplicates are allowed, so a listener added twice is notified twice per read.
		listeners.Add(listener);
	}

	public void xtcgow(yexmxf listener)
	{
		if (listener == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(91334), yexryu.qobowp(1339)));
		}
		// List.Remove drops only the first matching entry and does nothing when the listener is
		// absent.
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
