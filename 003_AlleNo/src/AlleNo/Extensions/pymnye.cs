/*
 * Writes pymnye's data to a pymnxx writer; pymnye is a pymnwr subclass whose two constructors only
 * pass their arguments to the base. The method picks one of three outputs: a fresh placeholder
 * array, the raw bytes from lvbaer.ygdvtf(), or a computed header followed by those bytes. Every
 * constant comes from pymsha.mckicj, and a switch-based state loop sets the order of the last two
 * writes.
 */
namespace AlleNo.Extensions
{
	internal class pymnye : pymnwr
	{
		public pymnye(int index, pymnwc source)
			: base(index, source)
		{
		}

		public pymnye(bool enabled, int index, pymnwc source)
			: base(enabled, index, source)
		{
		}

		/// <summary>
		/// Each branch compares values that pymsha.mckicj returns for fixed arguments, so gngqsl()
		/// and lvbaeq alone do not show which path runs. lvbaer.ygdvtf() is called only when the
		/// first check gives zero.
		/// </summary>
		internal override void yxohoq(pymnxx writer)
		{
			bool present = gngqsl();
			int absentCheck = present ? pymsha.mckicj(0) : pymsha.mckicj(1);
			if (absentCheck != 0)
			{
				// Writes a newly allocated byte array, zero-filled as every fresh C# array is,
				// with length mckicj(1). It uses the same mckicj(1925) value and lvbaep as the
				// other jqdrxw call.
				writer.jqdrxw(pymsha.mckicj(1925), lvbaep, new byte[pymsha.mckicj(1)]);
				return;
			}
			byte[] data = lvbaer.ygdvtf();
			int headerCheck = lvbaeq ? pymsha.mckicj(1) : pymsha.mckicj(0);
			if (headerCheck == 0)
			{
				writer.jqdrxw(pymsha.mckicj(1925), lvbaep, data);
				return;
			}
			// Takes the byte at index mckicj(1), keeps only the bits set in mckicj(31) and ORs in
			// mckicj(871). If data is shorter than that index, IndexOutOfRangeException is thrown
			// before anything is written.
			int header = (data[pymsha.mckicj(1)] & pymsha.mckicj(31)) | pymsha.mckicj(871);
			int writeKey = 0;
			int stepKey = 0;
			int routeKey = 0;
			int phaseKey = 0;
			int modeKey = 0;
			int dispatchKey = 0;
			int state = 0;
			// Only state 13 writes or exits. Its case 0 writes header through jqdrxv, case 1
			// writes data from offset mckicj(0) to the end, and case 2 returns. Every other state
			// only reassigns or XORs the keys and picks the next state.
			while (true)
			{
				switch (state)
				{
				case 0:
					writeKey = pymsha.mckicj(510);
					stepKey = pymsha.mckicj(350);
					state = 1;
					break;
				case 1:
					stepKey ^= pymsha.mckicj(985);
					state = 2;
					break;
				case 2:
					routeKey = pymsha.mckicj(50);
					phaseKey = 7;
					state = 3;
					break;
				case 3:
					phaseKey ^= pymsha.mckicj(426);
					state = 4;
					break;
				case 4:
					modeKey = pymsha.mckicj(4);
					dispatchKey = pymsha.mckicj(28);
					state = 5;
					break;
				case 5:
					dispatchKey ^= pymsha.mckicj(353);
					// The literals here and in the nested switches are compared with mckicj
					// results, so the route through the states is fixed by those values and never
					// by the contents of data.
					switch (dispatchKey - 84)
					{
					case 0:
						state = 4;
						break;
					case 1:
						state = 8;
						break;
					case 2:
						dispatchKey = 10;
						state = 5;
						break;
					case 3:
						state = 7;
						break;
					default:
						state = 6;
						break;
					}
					break;
				case 6:
					dispatchKey = pymsha.mckicj(29);
					state = 5;
					break;
				case 7:
					modeKey ^= pymsha.mckicj(426);
					state = 6;
					break;
				case 8:
					switch (modeKey)
					{
					case 88:
						modeKey = 0;
						state = 7;
						break;
					case 89:
						state = 9;
						break;
					case 90:
						switch (phaseKey)
						{
						case 92:
							state = 10;
							break;
						case 93:
							phaseKey = 5;
							state = 3;
							break;
						case 94:
							state = 2;
							break;
						case 95:
							state = 11;
							break;
						default:
							modeKey = 1;
							state = 7;
							break;
						}
						break;
					case 91:
						state = 3;
						break;
					default:
						dispatchKey = 8;
						state = 5;
						break;
					}
					break;
				case 9:
					phaseKey = pymsha.mckicj(6);
					modeKey = pymsha.mckicj(5);
					state = 7;
					break;
				case 10:
					switch (routeKey + pymsha.mckicj(928))
					{
					case 0:
						state = 12;
						break;
					case 1:
						switch (stepKey + pymsha.mckicj(875))
						{
						case 0:
							state = 13;
							break;
						case 1:
							state = 0;
							break;
						case 2:
							state = 14;
							break;
						default:
							routeKey = -1;
							state = (routeKey != 0) ? 11 : 1;
							break;
						}
						break;
					case 2:
						state = 1;
						break;
					default:
						phaseKey = pymsha.mckicj(9);
						state = 3;
						break;
					}
					break;
				case 11:
					routeKey ^= pymsha.mckicj(875);
					state = 9;
					break;
				case 12:
					stepKey = pymsha.mckicj(526);
					routeKey = pymsha.mckicj(421);
					state = 11;
					break;
				case 13:
					switch (writeKey + pymsha.mckicj(912))
					{
					case 0:
						// After each write, writeKey is replaced and state 14 XORs it. The case
						// taken on the next visit to state 13 comes from that new value.
						writer.jqdrxv(header, lvbaep);
						writeKey = pymsha.mckicj(627);
						state = 14;
						break;
					case 1:
						writer.Write(data, pymsha.mckicj(0), data.Length - pymsha.mckicj(0));
						writeKey = pymsha.mckicj(338);
						state = 14;
						break;
					case 2:
						return;
					default:
						stepKey = pymsha.mckicj(348);
						state = 1;
						break;
					}
					break;
				case 14:
					writeKey ^= pymsha.mckicj(986);
					state = 12;
					break;
				}
			}
		}
	}
}
