/*
 * Turns a fkglps value into its display text through one switch with 55 named cases. Each case
 * returns the string fkgozf.fmodpk yields for a fixed number. Nothing here caches results, so
 * every call runs the switch and the fmodpk call again, and any value not listed is rejected by
 * throwing.
 */
namespace AlleNo.Extensions
{
	internal static class NameKindText
	{
		/// <summary>
		/// Precondition: kind must be one of the 55 listed members. A fkglps member added later
		/// without a matching case makes this method throw for that member.
		/// </summary>
		internal static string GetText(fkglps kind)
		{
			// Every case returns directly, so no case falls through to another, and each listed
			// member maps to exactly one string.
			switch (kind)
			{
			case fkglps.knwmmq:
				return fkgozf.fmodpk(612069);
			case fkglps.knwmmr:
				return fkgozf.fmodpk(612079);
			case fkglps.knwmms:
				return fkgozf.fmodpk(612089);
			case fkglps.knwmmt:
				return fkgozf.fmodpk(611843);
			case fkglps.knwmmu:
				return fkgozf.fmodpk(611852);
			case fkglps.knwmmv:
				return fkgozf.fmodpk(611857);
			case fkglps.knwmmw:
				return fkgozf.fmodpk(611860);
			case fkglps.knwmmx:
				return fkgozf.fmodpk(611868);
			case fkglps.knwmmy:
				return fkgozf.fmodpk(611879);
			case fkglps.knwmmz:
				return fkgozf.fmodpk(611885);
			case fkglps.knwmna:
				return fkgozf.fmodpk(611892);
			case fkglps.knwmnb:
				return fkgozf.fmodpk(611897);
			case fkglps.knwmnc:
				return fkgozf.fmodpk(611900);
			case fkglps.knwmnd:
				return fkgozf.fmodpk(611907);
			case fkglps.knwmne:
				return fkgozf.fmodpk(611910);
			case fkglps.knwmnf:
				return fkgozf.fmodpk(611919);
			case fkglps.knwmng:
				return fkgozf.fmodpk(611929);
			case fkglps.knwmnh:
				return fkgozf.fmodpk(611932);
			case fkglps.knwmni:
				return fkgozf.fmodpk(611934);
			case fkglps.knwmnj:
				return fkgozf.fmodpk(611939);
			case fkglps.knwmnk:
				return fkgozf.fmodpk(611940);
			case fkglps.knwmnl:
				return fkgozf.fmodpk(611945);
			case fkglps.knwmnm:
				return fkgozf.fmodpk(611946);
			case fkglps.knwmnn:
				return fkgozf.fmodpk(611951);
			case fkglps.knwmno:
				return fkgozf.fmodpk(611952);
			case fkglps.knwmnp:
				return fkgozf.fmodpk(611957);
			case fkglps.knwmnq:
				return fkgozf.fmodpk(611958);
			case fkglps.knwmnr:
				return fkgozf.fmodpk(611962);
			case fkglps.knwmns:
				return fkgozf.fmodpk(611966);
			case fkglps.knwmnt:
				return fkgozf.fmodpk(611712);
			case fkglps.knwmnu:
				return fkgozf.fmodpk(611714);
			case fkglps.knwmnv:
				return fkgozf.fmodpk(611719);
			case fkglps.knwmnw:
				return fkgozf.fmodpk(611720);
			case fkglps.knwmnx:
				return fkgozf.fmodpk(611725);
			case fkglps.knwmny:
				return fkgozf.fmodpk(611727);
			case fkglps.knwmnz:
				return fkgozf.fmodpk(611729);
			case fkglps.knwmoa:
				return fkgozf.fmodpk(611731);
			case fkglps.knwmob:
				return fkgozf.fmodpk(611732);
			case fkglps.knwmoc:
				return fkgozf.fmodpk(611737);
			case fkglps.knwmod:
				return fkgozf.fmodpk(611739);
			case fkglps.knwmoe:
				return fkgozf.fmodpk(611740);
			case fkglps.knwmof:
				return fkgozf.fmodpk(611742);
			case fkglps.knwmog:
				return fkgozf.fmodpk(611747);
			case fkglps.knwmoh:
				return fkgozf.fmodpk(611748);
			case fkglps.knwmoi:
				return fkgozf.fmodpk(611753);
			case fkglps.knwmoj:
				return fkgozf.fmodpk(611755);
			case fkglps.knwmok:
				return fkgozf.fmodpk(611757);
			case fkglps.knwmol:
				return fkgozf.fmodpk(611759);
			case fkglps.knwmom:
				return fkgozf.fmodpk(611761);
			case fkglps.knwmon:
				return fkgozf.fmodpk(611763);
			case fkglps.knwmoo:
				return fkgozf.fmodpk(611765);
			case fkglps.knwmop:
				return fkgozf.fmodpk(611767);
			case fkglps.knwmoq:
				return fkgozf.fmodpk(611768);
			case fkglps.knwmor:
				return fkgozf.fmodpk(611773);
			case fkglps.knwmos:
				return fkgozf.fmodpk(611775);
			// Reached by any kind not listed, such as an integer cast to fkglps outside its named
			// values. The thrown exception object comes from fkglpe.lwdcos().
			default:
				throw fkglpe.lwdcos();
			}
		}
	}
}
