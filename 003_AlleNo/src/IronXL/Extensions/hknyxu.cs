/*
 * Immutable pair of two non-null strings used as a value key, equal only when both strings match
 * ordinally in the same positions.
 */
using System;

namespace IronXL.Extensions
{
	internal struct hknyxu : IEquatable<hknyxu>
	{
		public readonly string dwxtpl;

		public readonly string dwxtpm;

		public hknyxu(string first, string second)
		{
			if (first == null)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 59202), hkocwy.eudxrm(936)));
			}
			if (second == null)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 58963), hkocwy.eudxrm(937)));
			}
			dwxtpl = first;
			dwxtpm = second;
		}

		public bool Equals(hknyxu other)
		{
			if (string.Equals(dwxtpl, other.dwxtpl))
			{
				return string.Equals(dwxtpm, other.dwxtpm);
			}
			return false;
		}

		public override int GetHashCode()
		{
			// XOR makes (a, b) and (b, a) hash alike, but Equals still tells them apart.
			return hknyzm.qmcenv(dwxtpl) ^ hknyzm.qmcenv(dwxtpm);
		}
	}
}
