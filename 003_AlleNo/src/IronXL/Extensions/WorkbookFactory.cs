/*
 * Builds NPOI workbooks from a file system, a yexqvw package, a stream or a file path. Binary
 * input becomes an HSSFWorkbook, and package input becomes a yexqsi. The stream and path overloads
 * try the HSSF route first and fall back to the package route. The password overload checks the
 * password before handing off to another Create overload. WrapWorkbook picks a wrapper by the
 * workbook's runtime type, and ApplyImportOption makes static calls on yexqrv that the option
 * overload runs before parsing.
 */
using System;
using System.IO;
using NPOI;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;

namespace IronXL.Extensions
{
	internal sealed class WorkbookFactory
	{
		public static NPOI.SS.UserModel.IWorkbook Create(POIFSFileSystem fs)
		{
			return new HSSFWorkbook(fs);
		}

		public static NPOI.SS.UserModel.IWorkbook Create(NPOIFSFileSystem fs)
		{
			return new HSSFWorkbook(fs.Root, yexryu.qobowp(0) != 0);
		}

		public static NPOI.SS.UserModel.IWorkbook Create(yexqvw pkg)
		{
			return new yexqsi(pkg);
		}

		public static NPOI.SS.UserModel.IWorkbook Create(Stream inputStream)
		{
			// The stream is wrapped in yexpqu before any read, so the binary check and both parse
			// routes all read through the wrapper rather than the caller's stream.
			inputStream = new yexpqu(inputStream);
			bool isBinaryFormat = POIFSFileSystem.aaiy(inputStream);
			if (isBinaryFormat)
			{
				return new HSSFWorkbook(inputStream);
			}
			// When the binary check fails, the position is set to a fixed offset first, so the
			// package check reads from there rather than from wherever aaiy left the stream.
			inputStream.Position = (long)yexryu.qobowp(1);
			if (yexqmn.vcpcov(inputStream))
			{
				return new yexqsi(yexqvw.akubms(inputStream));
			}
			// Input that passes neither check ends here; no workbook is returned and the stream is
			// left at whatever position the package check reached.
			throw new ArgumentException(yexryt.qobowp(421775));
		}

		public static NPOI.SS.UserModel.IWorkbook Create(string file, string password)
		{
			POIFSFileSystem poifsfileSystem = new POIFSFileSystem(new FileStream(file, (FileMode)yexryu.qobowp(4), (FileAccess)yexryu.qobowp(4)));
			yexptx yexptx = yexptx.dukidv(new yexpua(poifsfileSystem));
			// Only a password accepted by dukidv leads to a workbook, and a rejected one throws
			// EncryptedDocumentException. The result of dukidv(poifsfileSystem) goes to whichever
			// Create overload matches its type.
			if (yexptx.dukidv(password))
			{
				return WorkbookFactory.Create(yexptx.dukidv(poifsfileSystem));
			}
			throw new EncryptedDocumentException(yexryt.qobowp(421810));
		}

		public static NPOI.SS.UserModel.IWorkbook Create(string file)
		{
			// A path that does not exist skips both parse attempts and throws
			// FileNotFoundException carrying the path as its message.
			if (File.Exists(file))
			{
				try
				{
					// The binary HSSF parse is tried first. NPOI raises OfficeXmlFileException
					// when the file is an OOXML document, and that switches to the package route
					// below. The using block closes the stream on both outcomes.
					using (FileStream fileStream = new FileStream(file, (FileMode)yexryu.qobowp(4), (FileAccess)yexryu.qobowp(0)))
					{
						return new HSSFWorkbook(fileStream);
					}
				}
				catch (OfficeXmlFileException)
				{
					// If yexqsi fails with IOException or ArgumentException, akubmx is called on
					// the package before the exception is rethrown. Other exception types pass
					// through without that call.
					yexqvw yexqvw = yexqvw.akubmn(file);
					try
					{
						return new yexqsi(yexqvw);
					}
					catch (IOException ex)
					{
						yexqvw.akubmx();
						throw ex;
					}
					catch (ArgumentException ex2)
					{
						yexqvw.akubmx();
						throw ex2;
					}
				}
			}
			throw new FileNotFoundException(file);
		}

		public static NPOI.SS.UserModel.IWorkbook Create(Stream inputStream, yexqvg importOption)
		{
			// The option is applied before the stream is parsed. The yexqrv calls are static, so
			// they are not tied to this stream and stay in effect for later Create calls too.
			WorkbookFactory.ApplyImportOption(importOption);
			return WorkbookFactory.Create(inputStream);
		}

		public static yexoyj WrapWorkbook(NPOI.SS.UserModel.IWorkbook workbook)
		{
			// This compares exact runtime types, so a subclass of HSSFWorkbook takes the yexqrf
			// branch. There, "as yexqsi" yields null for anything that is not a yexqsi.
			if (typeof(HSSFWorkbook) != workbook.GetType())
			{
				return new yexqrf(workbook as yexqsi);
			}
			return new yexpwb(workbook as HSSFWorkbook);
		}

		public static void ApplyImportOption(yexqvg importOption)
		{
			// Exactly one of three branches runs. The first two end in return, so the third
			// section runs only for an option value that matches neither comparison.
			if (yexryu.qobowp(0) == (int)importOption)
			{
				yexqrv.pcaxcc(yexqrv.bqbpdk);
				int state = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(49);
				// The loop XORs the state with a fixed value each pass and runs the matching case.
				// Each case makes its yexqrv calls and sets the next state, and the only way out
				// is the return case.
				while (true)
				{
					state ^= yexryu.qobowp(328);
					switch (state + 87)
					{
					case 0:
						yexqrv.pcaxcb(yexqrv.bqbpeb);
						yexqrv.pcaxcb(yexqrv.bqbped);
						state = -20;
						break;
					case 1:
						yexqrv.pcaxcb(yexqrv.bqbpcr);
						yexqrv.pcaxcb(yexqrv.bqbpcs);
						state = -5;
						break;
					case 2:
						yexqrv.pcaxcb(yexqrv.bqbpea);
						yexqrv.pcaxcb(yexqrv.bqbpcm);
						state = -4;
						break;
					case 3:
						yexqrv.pcaxcb(yexqrv.bqbpdu);
						yexqrv.pcaxcb(yexqrv.bqbpdv);
						state = -8;
						break;
					case 4:
						yexqrv.pcaxcb(yexqrv.bqbpdw);
						yexqrv.pcaxcb(yexqrv.bqbpdx);
						state = -25;
						break;
					case 5:
						yexqrv.pcaxcb(yexqrv.bqbpct);
						yexqrv.pcaxcb(yexqrv.bqbpcu);
						state = -27;
						break;
					case 6:
						state = -6;
						break;
					case 7:
						yexqrv.pcaxcb(yexqrv.bqbpcv);
						yexqrv.pcaxcb(yexqrv.bqbpcw);
						state = -7;
						break;
					case 8:
						yexqrv.pcaxcb(yexqrv.bqbpds);
						yexqrv.pcaxcb(yexqrv.bqbpdc);
						state = -1;
						break;
					case 9:
						yexqrv.pcaxcb(yexqrv.bqbpdy);
						yexqrv.pcaxcb(yexqrv.bqbpdz);
						state = -2;
						break;
					case 10:
						yexqrv.pcaxcb(yexqrv.bqbpdh);
						yexqrv.pcaxcb(yexqrv.bqbpdi);
						state = -32;
						break;
					case 11:
						yexqrv.pcaxcb(yexqrv.bqbpdn);
						yexqrv.pcaxcb(yexqrv.bqbpdp);
						state = -19;
						break;
					case 12:
						yexqrv.pcaxcb(yexqrv.bqbpdl);
						yexqrv.pcaxcb(yexqrv.bqbpci);
						state = -31;
						break;
					case 13:
						yexqrv.pcaxcb(yexqrv.bqbpdf);
						yexqrv.pcaxcb(yexqrv.bqbpdg);
						state = -26;
						break;
					case 14:
						yexqrv.pcaxcc(yexqrv.bqbpdm);
						yexqrv.pcaxcb(yexqrv.bqbpde);
						state = yexqlg.jxxmbz(57);
						break;
					case 15:
						yexqrv.pcaxcb(yexqrv.bqbpdo);
						yexqrv.pcaxcb(yexqrv.bqbpdq);
						state = -28;
						break;
					case 16:
						return;
					// An unmatched state is reset to the starting seed, and the loop goes on until
					// a pass reaches the return case.
					default:
						state = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(49);
						break;
					}
				}
			}
			// This branch mostly uses pcaxcb, like the first branch, but pairs the members
			// differently. It calls pcaxcc on bqbpdk, bqbpdm and bqbpdu.
			if (yexryu.qobowp(3) == (int)importOption)
			{
				yexqrv.pcaxcc(yexqrv.bqbpdk);
				int state2 = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(61);
				while (true)
				{
					state2 ^= yexryu.qobowp(331);
					// Unlike the first loop, this switch tests the XORed state directly, with no
					// offset added.
					switch (state2)
					{
					case -81:
						yexqrv.pcaxcb(yexqrv.bqbpde);
						yexqrv.pcaxcb(yexqrv.bqbpdf);
						state2 = -26;
						break;
					case -80:
						yexqrv.pcaxcb(yexqrv.bqbpci);
						yexqrv.pcaxcb(yexqrv.bqbpdn);
						state2 = -29;
						break;
					case -79:
						yexqrv.pcaxcb(yexqrv.bqbpdi);
						yexqrv.pcaxcb(yexqrv.bqbpdl);
						state2 = -31;
						break;
					case -78:
						yexqrv.pcaxcb(yexqrv.bqbpdp);
						yexqrv.pcaxcb(yexqrv.bqbpdo);
						state2 = -20;
						break;
					case -77:
						yexqrv.pcaxcb(yexqrv.bqbpcs);
						yexqrv.pcaxcb(yexqrv.bqbpct);
						state2 = yexqlg.jxxmbz(56);
						break;
					case -76:
						yexqrv.pcaxcc(yexqrv.bqbpdm);
						yexqrv.pcaxcc(yexqrv.bqbpdu);
						state2 = -2;
						break;
					case -75:
						yexqrv.pcaxcb(yexqrv.bqbpcu);
						yexqrv.pcaxcb(yexqrv.bqbpcv);
						state2 = -24;
						break;
					case -74:
						yexqrv.pcaxcb(yexqrv.bqbpeb);
						yexqrv.pcaxcb(yexqrv.bqbped);
						state2 = -18;
						break;
					case -73:
						yexqrv.pcaxcb(yexqrv.bqbpdg);
						yexqrv.pcaxcb(yexqrv.bqbpdh);
						state2 = -32;
						break;
					case -72:
						yexqrv.pcaxcb(yexqrv.bqbpdy);
						yexqrv.pcaxcb(yexqrv.bqbpdz);
						state2 = -19;
						break;
					case -71:
						yexqrv.pcaxcb(yexqrv.bqbpcw);
						yexqrv.pcaxcb(yexqrv.bqbpdv);
						state2 = -17;
						break;
					case -70:
						state2 = -21;
						break;
					case -69:
						yexqrv.pcaxcb(yexqrv.bqbpdc);
						yexqrv.pcaxcb(yexqrv.bqbpcr);
						state2 = -30;
						break;
					case -68:
						yexqrv.pcaxcb(yexqrv.bqbpea);
						yexqrv.pcaxcb(yexqrv.bqbpcm);
						state2 = -25;
						break;
					case -67:
						yexqrv.pcaxcb(yexqrv.bqbpdq);
						yexqrv.pcaxcb(yexqrv.bqbpds);
						state2 = -22;
						break;
					case -66:
						yexqrv.pcaxcb(yexqrv.bqbpdw);
						yexqrv.pcaxcb(yexqrv.bqbpdx);
						state2 = -23;
						break;
					case -65:
						return;
					// As in the first loop, an unmatched state goes back to the seed.
					default:
						state2 = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(61);
						break;
					}
				}
			}
			// This fallback calls pcaxcc for every member it touches, where the two branches above
			// mostly call pcaxcb. Its first call targets bqbpde rather than bqbpdk.
			yexqrv.pcaxcc(yexqrv.bqbpde);
			int state3 = yexnen.naiakq(20);
			while (true)
			{
				state3 ^= yexryu.qobowp(323);
				switch (state3)
				{
				case -84:
					yexqrv.pcaxcc(yexqrv.bqbpdo);
					yexqrv.pcaxcc(yexqrv.bqbpdq);
					state3 = -28;
					break;
				case -83:
					yexqrv.pcaxcc(yexqrv.bqbpdf);
					yexqrv.pcaxcc(yexqrv.bqbpdg);
					state3 = -23;
					break;
				case -82:
					yexqrv.pcaxcc(yexqrv.bqbpea);
					yexqrv.pcaxcc(yexqrv.bqbpcm);
					state3 = -32;
					break;
				case -81:
					yexqrv.pcaxcc(yexqrv.bqbpdm);
					yexqrv.pcaxcc(yexqrv.bqbpci);
					state3 = -27;
					break;
				case -80:
					yexqrv.pcaxcc(yexqrv.bqbpeb);
					yexqrv.pcaxcc(yexqrv.bqbped);
					state3 = -20;
					break;
				case -79:
					yexqrv.pcaxcc(yexqrv.bqbpct);
					yexqrv.pcaxcc(yexqrv.bqbpcu);
					state3 = -26;
					break;
				case -78:
					yexqrv.pcaxcc(yexqrv.bqbpdw);
					yexqrv.pcaxcc(yexqrv.bqbpdx);
					state3 = -21;
					break;
				case -77:
					yexqrv.pcaxcc(yexqrv.bqbpdk);
					yexqrv.pcaxcc(yexqrv.bqbpdl);
					state3 = -1;
					break;
				case -76:
					yexqrv.pcaxcc(yexqrv.bqbpds);
					yexqrv.pcaxcc(yexqrv.bqbpdc);
					state3 = -22;
					break;
				case -75:
					yexqrv.pcaxcc(yexqrv.bqbpdn);
					yexqrv.pcaxcc(yexqrv.bqbpdp);
					state3 = -4;
					break;
				case -74:
					yexqrv.pcaxcc(yexqrv.bqbpcv);
					yexqrv.pcaxcc(yexqrv.bqbpcw);
					state3 = -25;
					break;
				case -73:
					yexqrv.pcaxcc(yexqrv.bqbpdu);
					yexqrv.pcaxcc(yexqrv.bqbpdv);
					state3 = -30;
					break;
				case -72:
					// This case reseeds the state from mhcvyj(40) instead of assigning a constant,
					// so the next pass continues from that value.
					state3 = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(40);
					break;
				case -71:
					yexqrv.pcaxcc(yexqrv.bqbpdh);
					yexqrv.pcaxcc(yexqrv.bqbpdi);
					state3 = -29;
					break;
				case -70:
					yexqrv.pcaxcc(yexqrv.bqbpcr);
					yexqrv.pcaxcc(yexqrv.bqbpcs);
					state3 = -31;
					break;
				case -69:
					yexqrv.pcaxcc(yexqrv.bqbpdy);
					yexqrv.pcaxcc(yexqrv.bqbpdz);
					state3 = -2;
					break;
				case -68:
					return;
				// An unmatched state restarts from the naiakq(20) seed. The method returns only
				// through the case above.
				default:
					state3 = yexnen.naiakq(20);
					break;
				}
			}
		}
	}
}
