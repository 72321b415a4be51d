/*
 * Each private method calls iddxhs, then hands its char or byte value to one of two handlers
 * chosen by djoqqr.jrevhu. The public iddxez rejects a null name and converts it with
 * fkgnnd.ralgvu before forwarding it to iddxfa.
 */
using System;
namespace AlleNo.Extensions
{
	internal sealed partial class fkgorw : IDisposable, fkglnv
	{
		private void iddxer(fkgnnf<char> value, DateTimeOffset timestamp)
		{
			iddxhs();
			if (djoqqr.jrevhu)
			{
				iddxev(value, timestamp);
				return;
			}
			iddxet(value, timestamp);
		}

		private void iddxes(fkgnnf<byte> value, DateTimeOffset timestamp)
		{
			iddxhs();
			if (djoqqr.jrevhu)
			{
				iddxew(value, timestamp);
				return;
			}
			iddxeu(value, timestamp);
		}

		[fkgopi(1)]
		public void iddxez(string name, decimal value)
		{
			string text = name;
			// A null name throws here, before any conversion or forwarding happens.
			if ((object)text == null)
			{
				throw new ArgumentNullException(fkgozf.fmodpk(1046890));
			}
			iddxfa(fkgnnd.ralgvu(text), value);
		}

		private void iddxfg(fkgnnf<char> value, decimal number)
		{
			iddxhs();
			if (djoqqr.jrevhu)
			{
				iddxfk(value, number);
				return;
			}
			iddxfi(value, number);
		}

		private void iddxfh(fkgnnf<byte> value, decimal number)
		{
			iddxhs();
			if (djoqqr.jrevhu)
			{
				iddxfl(value, number);
				return;
			}
			iddxfj(value, number);
		}
	}
}
