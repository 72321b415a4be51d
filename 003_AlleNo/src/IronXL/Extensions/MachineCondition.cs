/*
 * Binds a license to a machine: Validate fetches a machine service from the context, wraps it in a
 * matcher and checks Identifier against it. Reads of Identifier and Data are announced to
 * listeners, and Data takes no part in validation.
 */
using System;

namespace IronXL.Extensions
{
	internal sealed class MachineCondition : LicenseCondition
	{
		public override string Name
		{
			get
			{
				return hknzkg.nwhvvs(hkocxb.eudxrw("", 61500), hkocwy.eudxrm(981));
			}
		}

		public string Identifier
		{
			get
			{
				this.NotifyListeners(new object[]
				{
					this.Name,
					hknzkg.nwhvvs(hkocxb.eudxrw("", 61648), hkocwy.eudxrm(982))
				});
				return this.identifier;
			}
			set
			{
				this.identifier = value;
			}
		}

		public byte[] Data
		{
			get
			{
				this.NotifyListeners(new object[]
				{
					this.Name,
					hknzkg.nwhvvs(hkocxb.eudxrw("", 62765), hkocwy.eudxrm(983))
				});
				return this.data;
			}
			set
			{
				this.data = value;
			}
		}

		public override hknyyg Validate(hknyvr context, Type type, object instance)
		{
			// Both the context and its machine service are required; a missing one throws instead
			// of returning a result.
			if (context == null)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60139), hkocwy.eudxrm(984)));
			}
			hknywe machine = (hknywe)context.yewtlx(typeof(hknywe));
			if (machine == null)
			{
				throw new InvalidOperationException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60535), hkocwy.eudxrm(985)));
			}
			hknyzc matcher = new hknyzc(machine);
			// A mismatch returns yqbmqs at once and skips the base expiry check; only a matching
			// identifier goes on to base.Validate.
			if (!matcher.jyxjfj(this.identifier))
			{
				return hknyyg.yqbmqs;
			}
			return base.Validate(context, type, instance);
		}

		private string identifier;

		private byte[] data;
	}
}
