/*
 * Wraps one worksheet chart. The constructor picks a typed data container from the chart kind.
 * AddSeries resolves cell ranges on the sheet, checks that the cells are numeric and appends a
 * series to that container. Plot finds or creates the axes and then hands the container to the XML
 * chart. Ranges recorded as categories build up in a shared address set, which Plot reads to
 * decide whether the category axis takes a cell's date format. Series must be added before Plot
 * runs, because Plot passes the container as it stands at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IronXL.Drawing.Charts;

namespace IronXL.Extensions
{
	/// <summary>
	/// Each instance is bound to one chart kind for its whole life, and every switch below branches
	/// on that same fixed kind.
	/// </summary>
	internal class SheetChart : IChart
	{
		private readonly ChartType chartType;

		private readonly WorkSheet worksheet;

		/// <summary>
		/// Created once in the constructor; its concrete generic type depends on the kind, and
		/// AddSeries casts it back to that type.
		/// </summary>
		private readonly yexozl chartData;

		/// <summary>
		/// Filled by AddSeries only for kinds whose ranges label the category axis; Plot reads them
		/// together as one range.
		/// </summary>
		private readonly yexmqd categoryAddresses;

		private readonly yexoxi xmlChart;

		/// <summary>
		/// Captured from the anchor at construction and not changed afterwards by this class.
		/// </summary>
		private readonly Drawing.Position position;

		private ChartType Kind
		{
			get
			{
				return chartType;
			}
		}

		private WorkSheet Sheet
		{
			get
			{
				return worksheet;
			}
		}

		private yexozl Data
		{
			get
			{
				return chartData;
			}
		}

		private yexmqd Categories
		{
			get
			{
				return categoryAddresses;
			}
		}

		internal SheetChart(yexoxi xmlChart, WorkSheet worksheet, ChartType chartType, NPOI.SS.UserModel.IClientAnchor anchor)
		{
			categoryAddresses = new yexmqd();
			this.xmlChart = xmlChart;
			this.worksheet = worksheet;
			this.chartType = chartType;
			position = new Drawing.Position(anchor);
			// Kind is offset by yexryu.qobowp(0) so the supported kinds map to cases 0 through 5.
			// Case 3 is the only container keyed by string X values.
			switch ((short)Kind - yexryu.qobowp(0))
			{
			case 0:
				chartData = XmlChart.pkkdqn.kuugus<double, double>();
				break;
			case 1:
				chartData = XmlChart.pkkdqn.kuuguo<double, double>();
				break;
			case 2:
				chartData = XmlChart.pkkdqn.kuugup<double, double>();
				break;
			case 3:
				chartData = XmlChart.pkkdqn.kuugur<string, double>();
				break;
			case 4:
				chartData = XmlChart.pkkdqn.kuuguq<double, double>();
				break;
			case 5:
				chartData = XmlChart.pkkdqn.kuugut<double, double>();
				break;
			}
		}

		internal yexoxi XmlChart => xmlChart;

		public Drawing.Position Position => position;

		/// <summary>
		/// Both ranges are resolved on this worksheet and workbook, and every cell is tested for
		/// being numeric. Each kind requires numeric Y cells, except case 4, which requires numeric
		/// X cells instead.
		/// </summary>
		public IChartSeries AddSeries(string xRange, string yRange)
		{
			RangeAddress xAddress = new RangeAddress(xRange, ((Range)Sheet).obbbre);
			RangeAddress yAddress = new RangeAddress(yRange, ((Range)Sheet).obbbre);
			Range xCells = new Range(xAddress, ((Range)Sheet).obbbre, Sheet.WorkBook);
			Range yCells = new Range(yAddress, ((Range)Sheet).obbbre, Sheet.WorkBook);
			yexozp series = null;
			// For example, text X cells with numeric Y cells pass for case 3, which reads X
			// through yexozs.aacc rather than dpfdqs.
			bool isXNumeric = xCells.All((Cell cell) => cell.IsNumeric);
			bool isYNumeric = yCells.All((Cell cell) => cell.IsNumeric);
			switch ((short)Kind - yexryu.qobowp(0))
			{
			case 0:
				if (!isYNumeric)
				{
					throw new ArgumentException(yexryt.qobowp(31004));
				}
				series = ((yexozq<double, double>)(object)Data).ygtqml(yexozs.dpfdqs(((Range)Sheet).obbbre, xAddress.archon), yexozs.dpfdqs(((Range)Sheet).obbbre, yAddress.archon));
				// Only cases 0, 2, 4 and 5 record an address in Categories, and case 4 records the
				// Y range rather than the X range.
				Categories.eigubx(xAddress);
				break;
			case 1:
				if (!isYNumeric)
				{
					throw new ArgumentException(yexryt.qobowp(30938));
				}
				series = ((yexpac<double, double>)(object)Data).ygtqml(yexozs.dpfdqs(((Range)Sheet).obbbre, xAddress.archon), yexozs.dpfdqs(((Range)Sheet).obbbre, yAddress.archon));
				break;
			case 2:
				if (!isYNumeric)
				{
					throw new ArgumentException(yexryt.qobowp(31040));
				}
				series = ((yexozw<double, double>)(object)Data).ygtqml(yexozs.dpfdqs(((Range)Sheet).obbbre, xAddress.archon), yexozs.dpfdqs(((Range)Sheet).obbbre, yAddress.archon));
				Categories.eigubx(xAddress);
				break;
			case 3:
				if (!isYNumeric)
				{
					throw new ArgumentException(yexryt.qobowp(30794));
				}
				series = ((yexpaa<string, double>)(object)Data).ygtqml(yexozs.aacc(((Range)Sheet).obbbre, xAddress.archon), yexozs.dpfdqs(((Range)Sheet).obbbre, yAddress.archon));
				break;
			case 4:
				if (!isXNumeric)
				{
					throw new ArgumentException(yexryt.qobowp(30817));
				}
				series = ((yexozh<double, double>)(object)Data).ygtqml(yexozs.dpfdqs(((Range)Sheet).obbbre, xAddress.archon), yexozs.dpfdqs(((Range)Sheet).obbbre, yAddress.archon));
				Categories.eigubx(yAddress);
				break;
			case 5:
				if (!isYNumeric)
				{
					throw new ArgumentException(yexryt.qobowp(30754));
				}
				series = ((yexozb<double, double>)(object)Data).ygtqml(yexozs.dpfdqs(((Range)Sheet).obbbre, xAddress.archon), yexozs.dpfdqs(((Range)Sheet).obbbre, yAddress.archon));
				Categories.eigubx(xAddress);
				break;
			}
			// Title on the returned wrapper is forwarded to this series.
			return new SheetChartSeries(series);
		}

		/// <summary>
		/// Accepted only when Kind equals yexryu.qobowp(3). The kind check runs before the numeric
		/// check, so a wrong kind is reported even when the cells are numeric. The values go in
		/// through the container's one-argument ygtqml.
		/// </summary>
		public IChartSeries AddSeries(string valuesRange)
		{
			RangeAddress address = new RangeAddress(valuesRange, ((Range)Sheet).obbbre);
			Range range = new Range(address, ((Range)Sheet).obbbre, Sheet.WorkBook);
			yexozp series = null;
			bool isNumericValue = range.All((Cell cell) => cell.IsNumeric);
			if ((short)Kind != yexryu.qobowp(3))
			{
				throw new ArgumentException("Not support AddSeries with this parameter on " + Enum.GetName(typeof(ChartType), Kind) + " chart");
			}
			if (!isNumericValue)
			{
				throw new ArgumentException("Cell at valuesRange is not date time type.");
			}
			series = ((yexpac<double, double>)(object)Data).ygtqml(yexozs.dpfdqs(((Range)Sheet).obbbre, address.archon));
			return new SheetChartSeries(series);
		}

		public void SetLegendPosition(LegendPosition position)
		{
			// None removes the legend instead of positioning it. Any other value is offset by
			// yexryu.qobowp(0) and stored on the legend that wucewu returns.
			if (position == LegendPosition.None)
			{
				XmlChart.wucewv();
				return;
			}
			XmlChart.wucewu().xuvevw = (yexozv)((int)position - yexryu.qobowp(0));
		}

		public void SetTitle(string title)
		{
			XmlChart.wucewy(title);
		}

		public void Plot()
		{
			// categoriesAreDates is recomputed only when categories were recorded: it becomes true
			// only if every category cell is a date, and then the category axis takes the format
			// string of the first category cell.
			bool categoriesAreDates = (byte)yexryu.qobowp(1) != 0;
			Range categoryRange = null;
			if (Categories.Any())
			{
				categoryRange = new Range(Categories, ((Range)Sheet).obbbre, Sheet.WorkBook);
				categoriesAreDates = categoryRange.All((Cell cell) => cell.IsDateTime);
			}
			switch ((short)Kind - yexryu.qobowp(0))
			{
			case 0:
			{
				List<yexozj> axes = XmlChart.wuceww();
				// Existing axes are matched by their mqrvyf value, and an axis is created through
				// pkkdqo only when none matches. qvhyvx builds the category axis and qvhyvw the
				// value axis.
				yexozj categoryAxis = axes.FirstOrDefault((yexozj axis) => (int)axis.mqrvyf == yexryu.qobowp(1));
				if (categoryAxis == null)
				{
					categoryAxis = XmlChart.pkkdqo.qvhyvx((yexozg)yexryu.qobowp(1));
				}
				if (categoriesAreDates)
				{
					categoryAxis.mqrvyg = categoryRange.First().FormatString;
				}
				yexozj valueAxis = axes.FirstOrDefault((yexozj axis) => (int)axis.mqrvyf == yexryu.qobowp(0));
				if (valueAxis == null)
				{
					valueAxis = XmlChart.pkkdqo.qvhyvw((yexozg)yexryu.qobowp(0));
				}
				((yexpae)(object)valueAxis).udqjlu((yexozd)yexryu.qobowp(1));
				// The array is sized yexryu.qobowp(3) and filled at indices qobowp(1) and
				// qobowp(0), so each axis sits in the slot matching the mqrvyf value it was
				// searched by.
				yexozj[] plotAxes = new yexozj[yexryu.qobowp(3)];
				plotAxes[yexryu.qobowp(1)] = categoryAxis;
				plotAxes[yexryu.qobowp(0)] = valueAxis;
				XmlChart.wucewx(Data, plotAxes);
				return;
			}
			case 1:
			{
				List<yexozj> axes = XmlChart.wuceww();
				// Here both axes come from qvhyvw, and no date format is applied, since this kind
				// records no category range.
				yexozj bottomAxis = axes.FirstOrDefault((yexozj axis) => (int)axis.mqrvyf == yexryu.qobowp(1));
				if (bottomAxis == null)
				{
					bottomAxis = XmlChart.pkkdqo.qvhyvw((yexozg)yexryu.qobowp(1));
				}
				yexozj leftAxis = axes.FirstOrDefault((yexozj axis) => (int)axis.mqrvyf == yexryu.qobowp(0));
				if (leftAxis == null)
				{
					leftAxis = XmlChart.pkkdqo.qvhyvw((yexozg)yexryu.qobowp(0));
				}
				((yexpae)(object)leftAxis).udqjlu((yexozd)yexryu.qobowp(1));
				yexozj[] plotAxes = new yexozj[yexryu.qobowp(3)];
				plotAxes[yexryu.qobowp(1)] = bottomAxis;
				plotAxes[yexryu.qobowp(0)] = leftAxis;
				XmlChart.wucewx(Data, plotAxes);
				return;
			}
			case 2:
			{
				List<yexozj> axes = XmlChart.wuceww();
				yexozj categoryAxis = axes.FirstOrDefault((yexozj axis) => (int)axis.mqrvyf == yexryu.qobowp(1));
				if (categoryAxis == null)
				{
					categoryAxis = XmlChart.pkkdqo.qvhyvx((yexozg)yexryu.qobowp(1));
				}
				if (categoriesAreDates)
				{
					categoryAxis.mqrvyg = categoryRange.First().FormatString;
				}
				yexozj valueAxis = axes.FirstOrDefault((yexozj axis) => (int)axis.mqrvyf == yexryu.qobowp(0));
				if (valueAxis == null)
				{
					valueAxis = XmlChart.pkkdqo.qvhyvw((yexozg)yexryu.qobowp(0));
				}
				((yexpae)(object)valueAxis).udqjlu((yexozd)yexryu.qobowp(1));
				yexozj[] plotAxes = new yexozj[yexryu.qobowp(3)];
				plotAxes[yexryu.qobowp(1)] = categoryAxis;
				plotAxes[yexryu.qobowp(0)] = valueAxis;
				XmlChart.wucewx(Data, plotAxes);
				return;
			}
			case 3:
				// This kind is plotted with no axes.
				XmlChart.wucewx(Data, Array.Empty<yexozj>());
				return;
			case 4:
			{
				List<yexozj> axes = XmlChart.wuceww();
				// Roles are swapped here: the value axis is looked up at the mqrvyf value the
				// other kinds use for categories, and the category axis, which holds the recorded
				// Y ranges, is looked up at the other value.
				yexozj valueAxis = axes.FirstOrDefault((yexozj axis) => (int)axis.mqrvyf == yexryu.qobowp(1));
				if (valueAxis == null)
				{
					valueAxis = XmlChart.pkkdqo.qvhyvw((yexozg)yexryu.qobowp(1));
				}
				yexozj categoryAxis = axes.FirstOrDefault((yexozj axis) => (int)axis.mqrvyf == yexryu.qobowp(0));
				if (categoryAxis == null)
				{
					categoryAxis = XmlChart.pkkdqo.qvhyvx((yexozg)yexryu.qobowp(0));
				}
				if (categoriesAreDates)
				{
					categoryAxis.mqrvyg = categoryRange.First().FormatString;
				}
				((yexpae)(object)valueAxis).udqjlu((yexozd)yexryu.qobowp(1));
				yexozj[] plotAxes = new yexozj[yexryu.qobowp(3)];
				plotAxes[yexryu.qobowp(1)] = categoryAxis;
				plotAxes[yexryu.qobowp(0)] = valueAxis;
				XmlChart.wucewx(Data, plotAxes);
				return;
			}
			case 5:
			{
				List<yexozj> axes = XmlChart.wuceww();
				yexozj categoryAxis = axes.FirstOrDefault((yexozj axis) => (int)axis.mqrvyf == yexryu.qobowp(1));
				if (categoryAxis == null)
				{
					categoryAxis = XmlChart.pkkdqo.qvhyvx((yexozg)yexryu.qobowp(1));
				}
				if (categoriesAreDates)
				{
					categoryAxis.mqrvyg = categoryRange.First().FormatString;
				}
				yexozj valueAxis = axes.FirstOrDefault((yexozj axis) => (int)axis.mqrvyf == yexryu.qobowp(0));
				if (valueAxis == null)
				{
					valueAxis = XmlChart.pkkdqo.qvhyvw((yexozg)yexryu.qobowp(0));
				}
				((yexpae)(object)valueAxis).udqjlu((yexozd)yexryu.qobowp(1));
				yexozj[] plotAxes = new yexozj[yexryu.qobowp(3)];
				plotAxes[yexryu.qobowp(1)] = categoryAxis;
				plotAxes[yexryu.qobowp(0)] = valueAxis;
				XmlChart.wucewx(Data, plotAxes);
				return;
			}
			// A kind outside the six cases plots nothing.
			default:
				return;
			}
		}
	}
}
