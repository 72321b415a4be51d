/*
 * Maps each listed mafhut value to a string fetched through maflmp.lhgapx with a fixed number per
 * case, and throws for any other value. The method keeps no state of its own, so every call for
 * the same case asks maflmp.lhgapx again with the same argument.
 */
namespace AlleNo.Extensions;

internal static class PooledStringNames
{
	/// <summary>
	/// The arguments are hard-coded per case, so a new mafhut member needs its own case and
	/// argument here, or calls with it reach the default branch instead of returning a string.
	/// </summary>
	internal static string GetName(mafhut id)
	{
		switch (id)
		{
		// The order of the cases has no effect on the result, since each case returns at once;
		// only the pairing of a member with its argument matters, and changing one number changes
		// only the text that case returns.
		case mafhut.jibaos:
			return maflmp.lhgapx(618568);
		case mafhut.jibaot:
			return maflmp.lhgapx(618562);
		case mafhut.jibaou:
			return maflmp.lhgapx(618548);
		case mafhut.jibaov:
			return maflmp.lhgapx(618542);
		case mafhut.jibaow:
			return maflmp.lhgapx(618529);
		case mafhut.jibaox:
			return maflmp.lhgapx(618524);
		case mafhut.jibaoy:
			return maflmp.lhgapx(618521);
		case mafhut.jibaoz:
			return maflmp.lhgapx(618513);
		case mafhut.jibapa:
			return maflmp.lhgapx(618506);
		case mafhut.jibapb:
			return maflmp.lhgapx(618496);
		case mafhut.jibapc:
			return maflmp.lhgapx(619001);
		case mafhut.jibapd:
			return maflmp.lhgapx(618996);
		case mafhut.jibape:
			return maflmp.lhgapx(618993);
		case mafhut.jibapf:
			return maflmp.lhgapx(618990);
		case mafhut.jibapg:
			return maflmp.lhgapx(618987);
		case mafhut.jibaph:
			return maflmp.lhgapx(618978);
		case mafhut.jibapi:
			return maflmp.lhgapx(618964);
		case mafhut.jibapj:
			return maflmp.lhgapx(618961);
		case mafhut.jibapk:
			return maflmp.lhgapx(618963);
		case mafhut.jibapl:
			return maflmp.lhgapx(618958);
		case mafhut.jibapm:
			return maflmp.lhgapx(618953);
		case mafhut.jibapn:
			return maflmp.lhgapx(618948);
		case mafhut.jibapo:
			return maflmp.lhgapx(618951);
		case mafhut.jibapp:
			return maflmp.lhgapx(618946);
		case mafhut.jibapq:
			return maflmp.lhgapx(618941);
		case mafhut.jibapr:
			return maflmp.lhgapx(618936);
		case mafhut.jibaps:
			return maflmp.lhgapx(618939);
		case mafhut.jibapt:
			return maflmp.lhgapx(618935);
		case mafhut.jibapu:
			return maflmp.lhgapx(618931);
		case mafhut.jibapv:
			return maflmp.lhgapx(618925);
		case mafhut.jibapw:
			return maflmp.lhgapx(618927);
		case mafhut.jibapx:
			return maflmp.lhgapx(618922);
		case mafhut.jibapy:
			return maflmp.lhgapx(618917);
		case mafhut.jibapz:
			return maflmp.lhgapx(618912);
		case mafhut.jibaqa:
			return maflmp.lhgapx(618914);
		case mafhut.jibaqb:
			return maflmp.lhgapx(618908);
		case mafhut.jibaqc:
			return maflmp.lhgapx(618910);
		case mafhut.jibaqd:
			return maflmp.lhgapx(618905);
		case mafhut.jibaqe:
			return maflmp.lhgapx(618900);
		case mafhut.jibaqf:
			return maflmp.lhgapx(618902);
		case mafhut.jibaqg:
			return maflmp.lhgapx(618897);
		case mafhut.jibaqh:
			return maflmp.lhgapx(618899);
		case mafhut.jibaqi:
			return maflmp.lhgapx(618894);
		case mafhut.jibaqj:
			return maflmp.lhgapx(618889);
		case mafhut.jibaqk:
			return maflmp.lhgapx(618884);
		case mafhut.jibaql:
			return maflmp.lhgapx(618886);
		case mafhut.jibaqm:
			return maflmp.lhgapx(618880);
		case mafhut.jibaqn:
			return maflmp.lhgapx(618882);
		case mafhut.jibaqo:
			return maflmp.lhgapx(618876);
		case mafhut.jibaqp:
			return maflmp.lhgapx(618878);
		case mafhut.jibaqq:
			return maflmp.lhgapx(618872);
		case mafhut.jibaqr:
			return maflmp.lhgapx(618874);
		case mafhut.jibaqs:
			return maflmp.lhgapx(618869);
		case mafhut.jibaqt:
			return maflmp.lhgapx(618864);
		case mafhut.jibaqu:
			return maflmp.lhgapx(618866);
		// Values outside the listed cases, including any integer cast to mafhut that matches no
		// case, end here; the call returns no string and throws whatever mafhuf.vtclcz() produces.
		default:
			throw mafhuf.vtclcz();
		}
	}
}
