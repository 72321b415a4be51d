/*
 * Decodes packed byte pixel data into an int pixel array for one partial class, using four layouts
 * that share one parameter list. ylttxm reads three bytes per pixel and runs them through
 * owner.txcsmu's two conversions before ylttvv packs the result. The other three read subsampled
 * blocks in which several luma bytes share one cb/cr pair, and write each pixel through
 * owner.ylttwt. In every method, outputSkip is added after each output row, and inputSkip is given
 * in pixels and scaled to the method's bytes per pixel. The value passed in the fourth parameter
 * is overwritten before use, and reserved is never read.
 */
namespace AlleNo.Extensions
{
    internal sealed partial class mafgdo
    {
        /// <summary>
        /// Each pixel is converted in two steps: the first byte is passed unsigned and the next two
        /// as signed bytes (-128..127). lgkctg turns them into three floats, lgkcth turns those
        /// into three ints, and ylttvv combines those ints into one output value.
        /// </summary>
        private static void ylttxm(mafgdo owner, int[] output, int outputIndex, int outputSkip, int column, int reserved, int width, int height, byte[] input, int inputIndex, int inputSkip)
        {
            // Converts the pixel skip into bytes at three bytes per pixel, so a skip of 5 pixels
            // becomes 15 bytes.
            inputSkip *= 3;
            while (height-- > 0)
            {
                column = width;
                while (column-- > 0)
                {
                    float channel0, channel1, channel2;
                    owner.txcsmu.lgkctg(input[inputIndex], (sbyte) input[inputIndex + 1], (sbyte) input[inputIndex + 2], out channel0, out channel1, out channel2);
                    int part0, part1, part2;
                    owner.txcsmu.lgkcth(channel0, channel1, channel2, out part0, out part1, out part2);
                    output[outputIndex] = ylttvv(part0, part1, part2);
                    outputIndex++;
                    inputIndex += 3;
                }
                outputIndex += outputSkip;
                inputIndex += inputSkip;
            }
        }

        /// <summary>
        /// Decodes 2x2 blocks of six bytes each: bytes 0 and 1 are the top row, bytes 2 and 3 are
        /// the bottom row, and bytes 4 and 5 are the chroma pair shared by all four pixels. Two
        /// output rows are filled at once.
        /// </summary>
        private static void ylttxn(mafgdo owner, int[] output, int outputIndex, int outputSkip, int column, int reserved, int width, int height, byte[] input, int inputIndex, int inputSkip)
        {
            // The skip is halved to whole blocks before being scaled to bytes, so 4 pixels gives
            // 12 bytes and an odd 5 also gives 12.
            inputSkip = inputSkip / 2 * 6;
            // Start of the second output row of the current row pair.
            int nextRowIndex = outputIndex + width + outputSkip;
            while (height >= 2)
            {
                column = width;
                while (column >= 2)
                {
                    int cb = input[inputIndex + 4];
                    int cr = input[inputIndex + 5];
                    owner.ylttwt(out output[outputIndex], input[inputIndex], cb, cr);
                    owner.ylttwt(out output[outputIndex + 1], input[inputIndex + 1], cb, cr);
                    owner.ylttwt(out output[nextRowIndex], input[inputIndex + 2], cb, cr);
                    owner.ylttwt(out output[nextRowIndex + 1], input[inputIndex + 3], cb, cr);
                    outputIndex += 2;
                    nextRowIndex += 2;
                    inputIndex += 6;
                    column -= 2;
                }
                // For an odd width, the last block supplies only its left column, but it still
                // occupies six input bytes.
                if (column == 1)
                {
                    int cb = input[inputIndex + 4];
                    int cr = input[inputIndex + 5];
                    owner.ylttwt(out output[outputIndex], input[inputIndex], cb, cr);
                    owner.ylttwt(out output[nextRowIndex], input[inputIndex + 2], cb, cr);
                    outputIndex += 1;
                    nextRowIndex += 1;
                    inputIndex += 6;
                }
                // Each index has already moved width past its row start, so it also needs the
                // trailing skip, the width of the other row and that row's skip. For width 6 and
                // skip 2, index 6 becomes 6 + 4 + 6 = 16, the start of the third row.
                outputIndex += outputSkip * 2 + width;
                nextRowIndex += outputSkip * 2 + width;
                inputIndex += inputSkip;
                height -= 2;
            }
            // An odd final row uses only the top-row bytes of each block; the bottom-row bytes are
            // read past.
            if (height != 1)
            {
                return;
            }
            for (column = width; column >= 2; column -= 2)
            {
                int cb = input[inputIndex + 4];
                int cr = input[inputIndex + 5];
                owner.ylttwt(out output[outputIndex], input[inputIndex], cb, cr);
                owner.ylttwt(out output[outputIndex + 1], input[inputIndex + 1], cb, cr);
                outputIndex += 2;
                nextRowIndex += 2;
                inputIndex += 6;
            }
            if (column == 1)
            {
                int cb = input[inputIndex + 4];
                int cr = input[inputIndex + 5];
                owner.ylttwt(out output[outputIndex], input[inputIndex], cb, cr);
            }
        }

        /// <summary>
        /// Decodes horizontal pairs packed in four bytes, two luma bytes followed by the shared cb
        /// and cr, one output row per input row.
        /// </summary>
        private static void ylttxo(mafgdo owner, int[] output, int outputIndex, int outputSkip, int pairs, int reserved, int width, int height, byte[] input, int inputIndex, int inputSkip)
        {
            // Two pixels take four bytes, so a pixel skip of 6 becomes 12 bytes.
            inputSkip = inputSkip * 4 / 2;
            // The body runs before height is tested, so each call converts at least one row.
            do
            {
                pairs = width >> 1;
                while (pairs > 0)
                {
                    int cb = input[inputIndex + 2];
                    int cr = input[inputIndex + 3];
                    owner.ylttwt(out output[outputIndex], input[inputIndex], cb, cr);
                    owner.ylttwt(out output[outputIndex + 1], input[inputIndex + 1], cb, cr);
                    outputIndex += 2;
                    inputIndex += 4;
                    pairs--;
                }
                // An odd trailing pixel still consumes a full four-byte group.
                if ((width & 1) != 0)
                {
                    int cb = input[inputIndex + 2];
                    int cr = input[inputIndex + 3];
                    owner.ylttwt(out output[outputIndex], input[inputIndex], cb, cr);
                    outputIndex += 1;
                    inputIndex += 4;
                }
                outputIndex += outputSkip;
                inputIndex += inputSkip;
            }
            while (--height != 0);
        }

        /// <summary>
        /// Decodes 4x4 blocks of 18 bytes: sixteen luma bytes in row order, then cb at byte 16 and
        /// cr at byte 17, shared by the whole block.
        /// </summary>
        private static void ylttxp(mafgdo owner, int[] output, int outputIndex, int outputSkip, int column, int reserved, int width, int height, byte[] input, int inputIndex, int inputSkip)
        {
            // Start indices of output rows 1 to 3 within the current block row.
            int row1 = outputIndex + width + outputSkip;
            int row2 = row1 + width + outputSkip;
            int row3 = row2 + width + outputSkip;
            // After a block row, outputIndex sits width past the start of row 0. Reaching row 4
            // takes one skip plus three full rows with their skips. For width 8 and skip 2, 8 + 24
            // + 8 = 40 = 4 * (8 + 2).
            int blockRowStep = 3 * width + 4 * outputSkip;
            // Four pixels take 18 bytes, so a skip of 8 pixels becomes 36 bytes.
            inputSkip = inputSkip * 18 / 4;
            bool partialRows = (height & 3) != 0;
            // When both dimensions are multiples of 4, every block is complete and is written
            // without bounds checks on the block edges.
            if (!partialRows && (width & 3) == 0)
            {
                for (; height >= 4; height -= 4)
                {
                    column = width >> 2;
                    do
                    {
                        int cb = input[inputIndex + 16];
                        int cr = input[inputIndex + 17];
                        owner.ylttwt(out output[outputIndex], input[inputIndex], cb, cr);
                        owner.ylttwt(out output[outputIndex + 1], input[inputIndex + 1], cb, cr);
                        owner.ylttwt(out output[outputIndex + 2], input[inputIndex + 2], cb, cr);
                        owner.ylttwt(out output[outputIndex + 3], input[inputIndex + 3], cb, cr);
                        owner.ylttwt(out output[row1], input[inputIndex + 4], cb, cr);
                        owner.ylttwt(out output[row1 + 1], input[inputIndex + 5], cb, cr);
                        owner.ylttwt(out output[row1 + 2], input[inputIndex + 6], cb, cr);
                        owner.ylttwt(out output[row1 + 3], input[inputIndex + 7], cb, cr);
                        owner.ylttwt(out output[row2], input[inputIndex + 8], cb, cr);
                        owner.ylttwt(out output[row2 + 1], input[inputIndex + 9], cb, cr);
                        owner.ylttwt(out output[row2 + 2], input[inputIndex + 10], cb, cr);
                        owner.ylttwt(out output[row2 + 3], input[inputIndex + 11], cb, cr);
                        owner.ylttwt(out output[row3], input[inputIndex + 12], cb, cr);
                        owner.ylttwt(out output[row3 + 1], input[inputIndex + 13], cb, cr);
                        owner.ylttwt(out output[row3 + 2], input[inputIndex + 14], cb, cr);
                        owner.ylttwt(out output[row3 + 3], input[inputIndex + 15], cb, cr);
                        outputIndex += 4;
                        row1 += 4;
                        row2 += 4;
                        row3 += 4;
                        inputIndex += 18;
                    }
                    while (--column != 0);
                    outputIndex += blockRowStep;
                    row1 += blockRowStep;
                    row2 += blockRowStep;
                    row3 += blockRowStep;
                    inputIndex += inputSkip;
                }
                return;
            }

            // Writes column offset of the current block for as many of its four rows as remain,
            // reading height, the row indices and inputIndex as they stand at the call. The
            // chained tests fall through like a switch: height 2 writes rows 1 and 0, and a height
            // above 3 writes all four.
            void WritePartialColumn(int offset, int chromaB, int chromaR)
            {
                bool rowStarted = false;
                if (height > 3)
                {
                    owner.ylttwt(out output[row3 + offset], input[inputIndex + 12 + offset], chromaB, chromaR);
                    rowStarted = true;
                }
                if (height == 3 || rowStarted)
                {
                    owner.ylttwt(out output[row2 + offset], input[inputIndex + 8 + offset], chromaB, chromaR);
                    rowStarted = true;
                }
                if (height == 2 || rowStarted)
                {
                    owner.ylttwt(out output[row1 + offset], input[inputIndex + 4 + offset], chromaB, chromaR);
                    rowStarted = true;
                }
                if (height == 1 || rowStarted)
                {
                    owner.ylttwt(out output[outputIndex + offset], input[inputIndex + offset], chromaB, chromaR);
                }
            }

            // Edge blocks are narrowed by the same fall-through on columns. With column 3, offsets
            // 2, 1 and 0 are written, and the indices then advance by 3 instead of 4.
            while (height > 0)
            {
                column = width;
                while (column > 0)
                {
                    int cb = input[inputIndex + 16];
                    int cr = input[inputIndex + 17];
                    bool columnStarted = false;
                    if (column > 3)
                    {
                        WritePartialColumn(3, cb, cr);
                        columnStarted = true;
                    }
                    if (column == 3 || columnStarted)
                    {
                        WritePartialColumn(2, cb, cr);
                        columnStarted = true;
                    }
                    if (column == 2 || columnStarted)
                    {
                        WritePartialColumn(1, cb, cr);
                        columnStarted = true;
                    }
                    if (column == 1 || columnStarted)
                    {
                        WritePartialColumn(0, cb, cr);
                    }
                    if (column < 4)
                    {
                        outputIndex += column;
                        row1 += column;
                        row2 += column;
                        row3 += column;
                        column = 0;
                    }
                    else
                    {
                        outputIndex += 4;
                        row1 += 4;
                        row2 += 4;
                        row3 += 4;
                        column -= 4;
                    }
                    // A partial block still occupies all 18 input bytes.
                    inputIndex += 18;
                }
                // A height of 4 or less means this was the last block row, which covers both an
                // exact final block row and a partial one.
                if (height <= 4)
                {
                    return;
                }
                height -= 4;
                outputIndex += blockRowStep;
                row1 += blockRowStep;
                row2 += blockRowStep;
                row3 += blockRowStep;
                inputIndex += inputSkip;
            }
        }
    }
}
