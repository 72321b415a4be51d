/*
 * Sets up a compression session. It allocates an input buffer of the requested size and computes
 * an output size from it. It then allocates the output buffer, creates the engine, passes it the
 * level and gives it both buffers. The constructor runs as a loop over Step values. Which setup
 * action runs next depends on selector, outer and inner, which are mixed with results of
 * fkgozg.fmodpn, CT_Camera.ifogww and fkgoyw.gvfngo.
 */
using IronXL.Xml.Dml;
namespace AlleNo.Extensions;

internal sealed class CompressorState
{
	private enum Step
	{
		Reset,
		MixOuter,
		LoadInner,
		MixInner,
		MixSelector,
		Dispatch,
		Rekey,
		Done
	}

	public byte[] InputBuffer;

	public byte[] OutputBuffer;

	public int State1;

	public int Mode;

	public int State2;

	public int State3;

	public int State4;

	public fkgkkq Engine;

	public CompressorState(int bufferSize, fkgkkg level, fkgkkh strategy, int mode)
	{
		int outputSize = default(int);
		InputBuffer = new byte[bufferSize];
		int selector = 0;
		int outer = 0;
		int inner = 0;
		Step step = Step.Reset;
		// The loop exits only when case 177 of the selector switch sets Done.
		while (step != Step.Done)
		{
			switch (step)
			{
			case Step.Reset:
				selector = fkgozg.fmodpn(393);
				outer = -9;
				step = Step.MixOuter;
				break;
			case Step.MixOuter:
				outer ^= fkgozg.fmodpn(680);
				step = Step.LoadInner;
				break;
			case Step.LoadInner:
				inner = CT_Camera.ifogww(68);
				step = Step.MixInner;
				break;
			case Step.MixInner:
				inner ^= fkgozg.fmodpn(666);
				switch (inner + 172)
				{
				case 0:
					inner = -28;
					step = Step.MixInner;
					break;
				case 1:
					step = Step.Dispatch;
					break;
				case 2:
					step = Step.Rekey;
					break;
				case 3:
					step = Step.MixOuter;
					break;
				default:
					step = Step.LoadInner;
					break;
				}
				break;
			case Step.MixSelector:
				selector ^= fkgozg.fmodpn(666);
				step = Step.Rekey;
				break;
			case Step.Rekey:
				outer = fkgoyw.gvfngo(92);
				inner = -25;
				step = Step.MixInner;
				break;
			case Step.Dispatch:
				// Only outer values from -169 to -166 have cases here; any other value resets
				// inner to -26 and mixes again.
				switch (outer)
				{
				case -169:
					outer = -6;
					step = Step.MixOuter;
					break;
				case -168:
					step = Step.MixSelector;
					switch (selector)
					{
					case 169:
						// Adds to bufferSize a term computed from bufferSize. outputSize stays
						// zero until this case runs, and case 173 allocates OutputBuffer from it.
						outputSize = bufferSize + (bufferSize / fkgozg.fmodpn(2231) + fkgozg.fmodpn(0)) * fkgozg.fmodpn(4) * fkgozg.fmodpn(5);
						selector = 29;
						break;
					case 170:
						selector = 26;
						break;
					case 171:
						Engine = new fkgkkq();
						selector = 30;
						break;
					case 172:
						Mode = mode;
						selector = 1;
						break;
					case 173:
						OutputBuffer = new byte[outputSize];
						selector = fkgozg.fmodpn(427);
						break;
					case 174:
						// Cases 174, 175 and 176 dereference Engine, so case 171 must have run
						// before any of them.
						Engine.hpgmwe(level, fkgozg.fmodpn(1) != 0);
						selector = 0;
						break;
					case 175:
						Engine.dirbxl = InputBuffer;
						selector = 28;
						break;
					case 176:
						// OutputBuffer is still null here unless case 173 has already run.
						Engine.dirbxp = OutputBuffer;
						selector = 31;
						break;
					case 177:
						step = Step.Done;
						break;
					default:
						outer = CT_Camera.ifogww(87);
						step = Step.MixOuter;
						break;
					}
					break;
				case -167:
					step = Step.Reset;
					break;
				case -166:
					step = Step.MixSelector;
					break;
				default:
					inner = -26;
					step = Step.MixInner;
					break;
				}
				break;
			}
		}
	}
}
