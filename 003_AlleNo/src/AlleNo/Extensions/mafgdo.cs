/*
 * Copies rows of indexed pixels from a byte buffer into an int buffer. Each of the three static
 * loops reads a source byte, uses it to pick an entry from one of the owner's palette tables, and
 * writes that entry to the destination. All three step through the source by the owner's txcsmg
 * value per pixel. They differ only in which table they read, and in whether a second byte is
 * mixed in through ylttvx.
 */
namespace AlleNo.Extensions;

internal sealed partial class mafgdo
{
	private void ylttwt(out int result, int inputA, int inputB, int inputC)
	{
		txcsmt.devtjc(inputA, inputB, inputC, out var partA, out var partB, out var partC);
		result = ylttvv(partA, partB, partC);
	}

	/// <summary>
	/// The incoming columns value is overwritten before use, and unused is never read. Each row
	/// resets the column counter from width, and each counter is decremented before it is compared
	/// with a maflmq.lhgaqa value.
	/// </summary>
	private static void ylttwu(mafgdo owner, int[] destination, int destinationIndex, int destinationSkip, int columns, int unused, int width, int rows, byte[] source, int sourceIndex, int sourceSkip)
	{
		int[][] palette = owner.txcsms;
		int bytesPerPixel = owner.txcsmg;
		while (true)
		{
			int rowsLeft = rows;
			rows = rowsLeft - maflmq.lhgaqa(0);
			if (rowsLeft <= maflmq.lhgaqa(1))
			{
				return;
			}
			columns = width;
			while (true)
			{
				int columnsLeft = columns;
				columns = columnsLeft - maflmq.lhgaqa(0);
				if (columnsLeft <= maflmq.lhgaqa(1))
				{
					break;
				}
				destination[destinationIndex] = palette[source[sourceIndex]][maflmq.lhgaqa(1)];
				destinationIndex += maflmq.lhgaqa(0);
				sourceIndex += bytesPerPixel;
			}
			// The skips are added after a row's pixels have already advanced both indices. They
			// are extra offsets between rows, not full row strides.
			destinationIndex += destinationSkip;
			sourceIndex += sourceSkip;
		}
	}

	/// <summary>
	/// Same row and column walk as ylttwu, but it looks entries up in owner.txcsmr instead of
	/// txcsms.
	/// </summary>
	private static void ylttwy(mafgdo owner, int[] destination, int destinationIndex, int destinationSkip, int columns, int unused, int width, int rows, byte[] source, int sourceIndex, int sourceSkip)
	{
		short bytesPerPixel = owner.txcsmg;
		int[][] palette = owner.txcsmr;
		while (true)
		{
			int rowsLeft = rows;
			rows = rowsLeft - maflmq.lhgaqa(0);
			if (rowsLeft <= maflmq.lhgaqa(1))
			{
				return;
			}
			columns = width;
			while (true)
			{
				int columnsLeft = columns;
				columns = columnsLeft - maflmq.lhgaqa(0);
				if (columnsLeft <= maflmq.lhgaqa(1))
				{
					break;
				}
				destination[destinationIndex] = palette[source[sourceIndex]][maflmq.lhgaqa(1)];
				destinationIndex += maflmq.lhgaqa(0);
				sourceIndex += bytesPerPixel;
			}
			destinationIndex += destinationSkip;
			sourceIndex += sourceSkip;
		}
	}

	private static void ylttwz(mafgdo owner, int[] destination, int destinationIndex, int destinationSkip, int columns, int unused, int width, int rows, byte[] source, int sourceIndex, int sourceSkip)
	{
		short bytesPerPixel = owner.txcsmg;
		int[][] palette = owner.txcsmr;
		while (true)
		{
			int rowsLeft = rows;
			rows = rowsLeft - maflmq.lhgaqa(0);
			if (rowsLeft <= maflmq.lhgaqa(1))
			{
				return;
			}
			columns = width;
			while (true)
			{
				int columnsLeft = columns;
				columns = columnsLeft - maflmq.lhgaqa(0);
				if (columnsLeft <= maflmq.lhgaqa(1))
				{
					break;
				}
				// The palette entry is combined by ylttvx with a masked second source byte at an
				// offset from the index byte. That byte must lie within each pixel's bytesPerPixel
				// step.
				destination[destinationIndex] = ylttvx(palette[source[sourceIndex]][maflmq.lhgaqa(1)], source[sourceIndex + maflmq.lhgaqa(0)] & maflmq.lhgaqa(873));
				destinationIndex += maflmq.lhgaqa(0);
				sourceIndex += bytesPerPixel;
			}
			destinationIndex += destinationSkip;
			sourceIndex += sourceSkip;
		}
	}
}
