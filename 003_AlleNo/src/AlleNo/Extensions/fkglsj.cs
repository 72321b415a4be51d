/*
 * Builds extensions of each kind and hooks them to their parent. Create maps a kind value to a
 * concrete fkglse subclass, sets the owner in nbgwlh and stores the kind with mbqppy. When a
 * parent is given, it attaches the extension through gxyfld and registers it in fkglsi's registry.
 * The public methods choose the kind, cast the result and set defaults. A hard cast throws on a
 * type mismatch, while `as` returns null instead.
 */
namespace AlleNo.Extensions;

internal static class fkglsj
{
	private static fkglse Create(fkglsf kind, fkglpm owner, fkglry parent)
	{
		fkglse extension = kind switch
		{
			fkglsf.efbigs => new fkglrx
			{
				nbgwlh = owner
			}, 
			fkglsf.efbigt => new fkglrp
			{
				nbgwlh = owner
			}, 
			fkglsf.efbigu => new fkglsk
			{
				nbgwlh = owner
			}, 
			fkglsf.efbigv => new fkglrr
			{
				nbgwlh = owner
			}, 
			fkglsf.efbigw => new fkglrt
			{
				nbgwlh = owner
			}, 
			fkglsf.efbigx => new fkglrv
			{
				nbgwlh = owner
			}, 
			fkglsf.efbigy => new fkglrz
			{
				nbgwlh = owner
			}, 
			fkglsf.efbigz => new fkglrq
			{
				nbgwlh = owner
			}, 
			fkglsf.efbiha => new fkglsa
			{
				nbgwlh = owner
			}, 
			fkglsf.efbihb => new fkglrs
			{
				nbgwlh = owner
			}, 
			_ => throw fkglpe.lwdcos(), 
		};
		// Has to run before registration, because fkglsi.Register reads the kind to decide whether
		// to skip the extension.
		extension.mbqppy(kind);
		// With a null parent the extension is neither attached nor registered, so fkglsi.otaymk
		// can never find it.
		if (parent != null)
		{
			parent.gxyfld(extension);
			fkglsi.otayml(parent, extension);
		}
		return extension;
	}

	public static fkglrx qtclba(fkglpm owner, fkglrx parent)
	{
		fkglrx result = (fkglrx)Create((fkglsf)fkgozg.fmodpn(1), owner, parent);
		result.mbqppw((fkglsb)fkgozg.fmodpn(8));
		return result;
	}

	public static fkglrp qtclbb(fkglpm owner, fkglrw parent)
	{
		fkglrp result = (fkglrp)Create((fkglsf)fkgozg.fmodpn(0), owner, parent);
		// Create already set the owner, so the value stays the same.
		result.nbgwlh = owner;
		result.yiawqb(fkgozg.fmodpn(1) != 0);
		result.mbqppw((fkglsb)fkgozg.fmodpn(1));
		result.yiawqq(null);
		result.yiawqs(null);
		result.yiawqj(null);
		return result;
	}

	public static fkglrr qtclbc(fkglpm owner, fkglrp parent)
	{
		// `as` gives null rather than throwing if Create builds a different subclass for this
		// kind.
		fkglrr result = Create((fkglsf)fkgozg.fmodpn(6), owner, parent) as fkglrr;
		return result;
	}

	public static fkglrt qtclbd(fkglpm owner, fkglsa parent, fkglug scope)
	{
		fkglrt result = (fkglrt)Create((fkglsf)fkgozg.fmodpn(7), owner, parent);
		result.urhxxl(scope);
		result.mbqppw((fkglsb)fkgozg.fmodpn(1));
		result.nbgwka = null;
		return result;
	}

	public static fkglrv qtclbe(fkglpm owner, fkglrp parent)
	{
		return Create((fkglsf)fkgozg.fmodpn(4), owner, parent) as fkglrv;
	}

	public static fkglrz qtclbf(fkglpm owner, fkglrp parent)
	{
		fkglrz result = Create((fkglsf)fkgozg.fmodpn(8), owner, parent) as fkglrz;
		return result;
	}

	public static fkglrq qtclbg(fkglpm owner, fkglrp parent)
	{
		fkglrq result = Create((fkglsf)fkgozg.fmodpn(20), owner, parent) as fkglrq;
		return result;
	}

	public static fkglsa qtclbj()
	{
		// Null owner and parent, so this definition stands alone and is not registered.
		return (fkglsa)Create((fkglsf)fkgozg.fmodpn(9), null, null);
	}

	public static fkglrs qtclbk(fkglpm owner, fkglry parent)
	{
		fkglrs result = (fkglrs)Create((fkglsf)fkgozg.fmodpn(26), owner, parent);
		// Overwrites the kind that Create stored, but registration has already used the earlier
		// kind.
		result.mbqppy((fkglsf)fkgozg.fmodpn(8));
		result.nbgwkc = fkgozg.fmodpn(0) != 0;
		return result;
	}
}
