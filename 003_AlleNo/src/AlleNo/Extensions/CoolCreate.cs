/*
 * Wraps a jagged array built once by a caller-supplied delegate and returns row slices of it;
 * out-of-range requests go to an optional error sink or else throw.
 */
using System;

namespace AlleNo.Extensions
{
	internal sealed class CoolCreate<X>
	{
		private ErrorSink errorSink;

		private X[][] views;

		internal CoolCreate(int offWidth, int offHeight, CreateSparseView csv)
		{
			errorSink = null;
			this.views = csv(offWidth, offHeight);
		}

		public ErrorSink ErrorSink
		{
			get
			{
				return errorSink;
			}
			set
			{
				errorSink = value;
			}
		}

		public X[][] MakeView(int rowOffset, int rowCount)
		{
			int maxHeight = rowOffset + rowCount;
			int fullHeight = views.Length;

			// Offset 3, count 4 over 6 rows gives 7 > 6, so the request is rejected.
			if (maxHeight > fullHeight)
			{
				ErrorSink sink = errorSink;
				if (sink != null)
				{
					errorSink.Report(ViewErrorKind.OutOfRange);
					return new X[0][];
				}
				else
				{
					throw new InvalidOperationException("resor");
				}
			}

			// Slots hold the stored row arrays themselves, not copies.
			X[][] colviews = new X[rowCount][];

			for (int colIndex = IntTable.Get(1); colIndex < rowCount; colIndex += IntTable.Get(0))
			{
				colviews[colIndex] = views[rowOffset + colIndex];
			}

			return colviews;
		}

		internal delegate X[][] CreateSparseView(int width, int height);
	}
}
