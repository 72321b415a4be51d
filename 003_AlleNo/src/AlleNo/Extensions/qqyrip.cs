/*
 * Wraps a configuration record and exposes its sections, groups, locations and evaluation context,
 * and saves changes. The constructor creates a host from the given type, lets it resolve the sub
 * path into configuration paths, and builds the record through a factory; a non-empty sub path
 * adds a location record over the parent. The context, locations, root group and section stack are
 * created on first access and cached. All save overloads go through bleqca.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace AlleNo.Extensions;

internal sealed class qqyrip
{
	/// <summary>
	/// Every property reads and writes through this record; for a non-empty sub path it is the
	/// location record.
	/// </summary>
	private readonly qqyrlx configRecord;

	/// <summary>
	/// Kept with hostType so bleqbr can rebuild an instance from the same host type and arguments.
	/// </summary>
	private readonly object[] hostParameters;

	private readonly Type hostType;

	private Func<string, string> typeNameTransformer;

	private qqyrki locations;

	private qqyrja evaluationContext;

	private qqyrjn rootGroup;

	private Stack sectionStack;

	private Func<string, string> assemblyNameTransformer;

	private FrameworkName targetFramework;

	private bool hasAssemblyNameTransformer;

	private bool hasTypeNameTransformer;

	/// <summary>
	/// The casts throw InvalidCastException if the named section has a different type.
	/// </summary>
	public qqyrib tqxnsn => (qqyrib)bleqbs(qqytdy.bvtfwe(973928));

	public qqyrkh tqxnso => (qqyrkh)bleqbs(qqytdy.bvtfwe(973924));

	public string tqxnsp => configRecord.gihidk;

	public bool tqxnsq => configRecord.wcggku;

	public qqyrja tqxnsr
	{
		get
		{
			if (evaluationContext == null)
			{
				evaluationContext = configRecord.yvedhw(this);
			}
			return evaluationContext;
		}
	}

	public qqyrki tqxnss
	{
		get
		{
			if (locations == null)
			{
				locations = new qqyrki(configRecord);
			}
			return locations;
		}
	}

	public qqyrjn tqxnst
	{
		get
		{
			if (rootGroup == null)
			{
				// The root group is built once and bound to the record; tqxnsu and tqxnsv read its
				// collections.
				rootGroup = new qqyrjn();
				rootGroup.fchfnf(configRecord);
			}
			return rootGroup;
		}
	}

	public qqyrjm tqxnsu => tqxnst.rfsprn;

	public qqyrjo tqxnsv => tqxnst.rfspro;

	public bool tqxnsw
	{
		get
		{
			return configRecord.gihidn;
		}
		set
		{
			configRecord.gihidn = value;
		}
	}

	public Func<string, string> tqxnsx
	{
		get
		{
			return assemblyNameTransformer;
		}
		set
		{
			// Assigning an equal delegate changes nothing; assigning null clears tqxnta.
			if (assemblyNameTransformer != value)
			{
				tqxnta = value != null;
				assemblyNameTransformer = value;
			}
		}
	}

	public Func<string, string> tqxnsy
	{
		get
		{
			return typeNameTransformer;
		}
		set
		{
			if (typeNameTransformer != value)
			{
				tqxntb = value != null;
				typeNameTransformer = value;
			}
		}
	}

	public FrameworkName tqxnsz
	{
		get
		{
			return targetFramework;
		}
		set
		{
			targetFramework = value;
		}
	}

	internal bool tqxnta
	{
		get
		{
			return hasAssemblyNameTransformer;
		}
		private set
		{
			hasAssemblyNameTransformer = value;
		}
	}

	internal bool tqxntb
	{
		get
		{
			return hasTypeNameTransformer;
		}
		private set
		{
			hasTypeNameTransformer = value;
		}
	}

	internal Stack tqxntc
	{
		get
		{
			if (sectionStack == null)
			{
				sectionStack = new Stack();
			}
			return sectionStack;
		}
	}

	internal qqyrip(string subPath, Type type, params object[] parameters)
	{
		hostType = type;
		hostParameters = parameters;
		// One wrapper around the created host is shared by the outer host and the factory.
		qqyrpz hostInstance = (qqyrpz)qqyrox.CreateInstance(type);
		qqyroz hostWrapper = new qqyroz(hostInstance);
		qqyrpz host = new qqyrlg(hostWrapper);
		qqyrqj factory = new qqyrqj(this, hostWrapper);
		((qqyrqc)factory).yfdasw(host, (int)qqytdz.bvtfwh(0) != 0);
		// The host may rewrite subPath through ref before the checks below use it.
		host.rgutbz(ref subPath, out string configPath, out string locationConfigPath, factory, parameters);
		// A non-empty sub path needs the host's vvgrof flag.
		if (!string.IsNullOrEmpty(subPath) && !host.vvgrof)
		{
			throw qqyrkv.nhqmma(qqytdy.bvtfwe(973828));
		}
		// subPath and locationConfigPath must be both empty or both set; either mismatch raises
		// the same error.
		if (string.IsNullOrEmpty(subPath) != string.IsNullOrEmpty(locationConfigPath))
		{
			throw qqyrkv.nhqmma(qqytdy.bvtfwe(973828));
		}
		configRecord = (qqyrlx)(object)factory.yfdata(configPath);
		if (!string.IsNullOrEmpty(subPath))
		{
			configRecord = qqyrlx.Create(factory, configRecord, locationConfigPath, subPath);
		}
		// Runs only after the final record is chosen, so a location record gets the call rather
		// than its parent.
		configRecord.yhjczd();
	}

	internal qqyrip bleqbr(string subPath)
	{
		// Repeats the whole construction for the new sub path; nothing is taken from this
		// instance's record.
		return new qqyrip(subPath, hostType, hostParameters);
	}

	public qqyrjl bleqbs(string sectionName)
	{
		qqyrjl rfspjf = (qqyrjl)configRecord.yhjcze(sectionName);
		return rfspjf;
	}

	public qqyrjn bleqbt(string groupName)
	{
		qqyrjn qqgakv2 = configRecord.yvedhv(groupName);
		return qqgakv2;
	}

	public void bleqbu()
	{
		bleqca(null, (qqyrjj)qqytdz.bvtfwh(1), (int)qqytdz.bvtfwh(1) != 0);
	}

	public void bleqbv(qqyrjj saveMode)
	{
		bleqca(null, saveMode, (int)qqytdz.bvtfwh(1) != 0);
	}

	public void bleqbw(qqyrjj saveMode, bool forceAll)
	{
		bleqca(null, saveMode, forceAll);
	}

	public void bleqbx(string fileName)
	{
		bleqbz(fileName, (qqyrjj)qqytdz.bvtfwh(1), (int)qqytdz.bvtfwh(1) != 0);
	}

	public void bleqby(string fileName, qqyrjj saveMode)
	{
		bleqbz(fileName, saveMode, (int)qqytdz.bvtfwh(1) != 0);
	}

	public void bleqbz(string fileName, qqyrjj saveMode, bool forceAll)
	{
		// Only the overloads that take an explicit file name reject an empty one. bleqca maps an
		// empty name to null, so the record gets no file name.
		if (string.IsNullOrEmpty(fileName))
		{
			throw qqyrkv.nhqmlx(qqytdy.bvtfwe(973942));
		}
		bleqca(fileName, saveMode, forceAll);
	}

	private void bleqca(string fileName, qqyrjj saveMode, bool forceAll)
	{
		if (!string.IsNullOrEmpty(fileName))
		{
			// A relative name is resolved against the current directory.
			fileName = Path.GetFullPath(fileName);
		}
		else
		{
			fileName = null;
		}
		if (forceAll)
		{
			// With forceAll, every section in every group is reached before the record saves.
			LoadAll(tqxnst);
		}
		configRecord.yvedim(fileName, saveMode, forceAll);
	}

	private void LoadAll(qqyrjn group)
	{
		foreach (qqyrjl item in group.rfsprn)
		{
			// Each section is read through the name indexer only for that access; the result is
			// discarded.
			_ = group.rfsprn[item.bftfvf.Name];
		}
		foreach (qqyrjn item2 in group.rfspro)
		{
			// Recurses depth-first into each child group.
			LoadAll(group.rfspro[item2.Name]);
		}
	}
}
