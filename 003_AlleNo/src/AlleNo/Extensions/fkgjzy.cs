/*
 * Moves rows from an input row-group buffer to a caller's output rows in strips of stripHeight
 * rows, using the owner's gkbgfo.xnyvpt to fill rows and gkbgfq.sjiwvq to handle them. When the
 * owner's gkbgcu flag is set, rows are staged in a strip buffer, either standalone or taken as a
 * window of a whole-image store. nwkcgx must run before each pass: it picks the ProcessMode and
 * resets the strip position. nwkcgy is then called repeatedly and dispatches on that mode.
 * ProcessPrepass stores rows in the whole image and gives sjiwvq a null output, and
 * ProcessSecondPass later rereads those strips into the caller's output.
 */
namespace AlleNo.Extensions
{
    internal sealed class fkgjzy
    {
        /// <summary>
        /// nwkcgx sets these values by casting integers, so the declaration order decides which
        /// integer selects which mode.
        /// </summary>
        private enum ProcessMode
        {
            OnePass,
            Prepass,
            PassThrough,
            SecondPass
        }

        /// <summary>
        /// Nothing is allocated when the owner's gkbgcu is false. Otherwise it creates either a
        /// whole-image store, when needFullBuffer is set, or a single strip-sized buffer.
        /// </summary>
        public fkgjzy(fkgjyu decoder, bool needFullBuffer)
        {
            this.owner = decoder;
            if (decoder.gkbgcu)
            {
                this.stripHeight = decoder.gkbgem;
                if (needFullBuffer)
                {
                    // Each row is gkbgdb times gkbgdd long, and the row count comes from
                    // fkgjzo.mhfbhg applied to gkbgdc and the strip height.
                    this.wholeImage = fkgjyq.hixjok(decoder.gkbgdb * decoder.gkbgdd, fkgjzo.mhfbhg(decoder.gkbgdc, this.stripHeight));
                    this.wholeImage.iomjhx = decoder;
                    // Returning here leaves buffer null until nwkcgx or ProcessPrepass takes a
                    // strip view from wholeImage.
                    return;
                }
                this.buffer = fkgjyq.hixjom(decoder.gkbgdb * decoder.gkbgdd, this.stripHeight);
            }
        }

        /// <summary>
        /// The modes eibeue and eibeud need the whole-image store and report through owner.hixjoq
        /// when it is absent, and any other value also reports. Each call ends by resetting both
        /// strip counters to the same value.
        /// </summary>
        public void nwkcgx(fkgkao mode)
        {
            switch (mode)
            {
                case fkgkao.eibeub:
                    if (this.owner.gkbgcu)
                    {
                        this.processMode = (ProcessMode)fkgozg.fmodpn(1);
                        // With only the whole-image store allocated, the strip buffer becomes a
                        // view of it.
                        if (this.buffer == null)
                        {
                            this.buffer = this.wholeImage.yaicyk(fkgozg.fmodpn(1), this.stripHeight);
                        }
                    }
                    else
                    {
                        this.processMode = (ProcessMode)fkgozg.fmodpn(5);
                    }
                    break;
                case fkgkao.eibeue:
                    if (this.wholeImage == null)
                    {
                        this.owner.hixjoq((fkgjyw)fkgozg.fmodpn(0));
                    }
                    this.processMode = (ProcessMode)fkgozg.fmodpn(0);
                    break;
                case fkgkao.eibeud:
                    if (this.wholeImage == null)
                    {
                        this.owner.hixjoq((fkgjyw)fkgozg.fmodpn(0));
                    }
                    this.processMode = (ProcessMode)fkgozg.fmodpn(6);
                    break;
                default:
                    this.owner.hixjoq((fkgjyw)fkgozg.fmodpn(0));
                    break;
            }
            this.startingRow = (this.nextRow = fkgozg.fmodpn(1));
        }

        /// <summary>
        /// inputRowGroup and outputRow are passed by reference and advanced in place, so the caller
        /// can keep calling until its space or input runs out.
        /// </summary>
        public void nwkcgy(fkgkai[] inputBuffer, ref int inputRowGroup, int inputRowGroupsAvailable, byte[][] outputBuffer, ref int outputRow, int outputRowsAvailable)
        {
            switch (this.processMode)
            {
                case ProcessMode.OnePass:
                    this.ProcessOnePass(inputBuffer, ref inputRowGroup, inputRowGroupsAvailable, outputBuffer, ref outputRow, outputRowsAvailable);
                    return;
                case ProcessMode.Prepass:
                    this.ProcessPrepass(inputBuffer, ref inputRowGroup, inputRowGroupsAvailable, ref outputRow);
                    return;
                case ProcessMode.PassThrough:
                    this.owner.gkbgfo.xnyvpt(inputBuffer, ref inputRowGroup, inputRowGroupsAvailable, outputBuffer, ref outputRow, outputRowsAvailable);
                    return;
                case ProcessMode.SecondPass:
                    this.ProcessSecondPass(outputBuffer, ref outputRow, outputRowsAvailable);
                    return;
                default:
                    this.owner.hixjoq((fkgjyw)fkgozg.fmodpn(42));
                    return;
            }
        }

        private void ProcessOnePass(fkgkai[] inputBuffer, ref int inputRowGroup, int inputRowGroupsAvailable, byte[][] outputBuffer, ref int outputRow, int outputRowsAvailable)
        {
            // For example, outputRowsAvailable 10, outputRow 4 and stripHeight 8 give maxRows 6,
            // and with stripHeight 4 maxRows is capped to 4.
            int maxRows = outputRowsAvailable - outputRow;
            if (maxRows > this.stripHeight)
            {
                maxRows = this.stripHeight;
            }
            int rowCount = fkgozg.fmodpn(1);
            this.owner.gkbgfo.xnyvpt(inputBuffer, ref inputRowGroup, inputRowGroupsAvailable, this.buffer, ref rowCount, maxRows);
            this.owner.gkbgfq.sjiwvq(this.buffer, fkgozg.fmodpn(1), outputBuffer, outputRow, rowCount);
            outputRow += rowCount;
        }

        private void ProcessPrepass(fkgkai[] inputBuffer, ref int inputRowGroup, int inputRowGroupsAvailable, ref int outputRow)
        {
            // A new strip view at startingRow is fetched only when the position is back at the
            // strip start.
            if (this.nextRow == 0)
            {
                this.buffer = this.wholeImage.yaicyk(this.startingRow, this.stripHeight);
            }
            int oldNextRow = this.nextRow;
            this.owner.gkbgfo.xnyvpt(inputBuffer, ref inputRowGroup, inputRowGroupsAvailable, this.buffer, ref this.nextRow, this.stripHeight);
            if (this.nextRow > oldNextRow)
            {
                // Only rows filled by this call are handed on. outputRow still advances by their
                // count even though nothing reaches the caller's output.
                int rowCount = this.nextRow - oldNextRow;
                this.owner.gkbgfq.sjiwvq(this.buffer, oldNextRow, null, fkgozg.fmodpn(1), rowCount);
                outputRow += rowCount;
            }
            // Once a strip is full, the next call moves to the following strip of the whole image.
            if (this.nextRow >= this.stripHeight)
            {
                this.startingRow += this.stripHeight;
                this.nextRow = fkgozg.fmodpn(1);
            }
        }

        private void ProcessSecondPass(byte[][] outputBuffer, ref int outputRow, int outputRowsAvailable)
        {
            if (this.nextRow == 0)
            {
                this.buffer = this.wholeImage.yaicyk(this.startingRow, this.stripHeight);
            }
            // For example, stripHeight 16 and nextRow 10 leave 6 rows, 4 free output rows cut that
            // to 4, and 3 image rows left below startingRow cut it to 3.
            int rowCount = this.stripHeight - this.nextRow;
            int maxRows = outputRowsAvailable - outputRow;
            if (rowCount > maxRows)
            {
                rowCount = maxRows;
            }
            // Clipping against gkbgdc stops the last strip from copying rows past the image
            // height.
            maxRows = this.owner.gkbgdc - this.startingRow;
            if (rowCount > maxRows)
            {
                rowCount = maxRows;
            }
            this.owner.gkbgfq.sjiwvq(this.buffer, this.nextRow, outputBuffer, outputRow, rowCount);
            outputRow += rowCount;
            this.nextRow += rowCount;
            if (this.nextRow >= this.stripHeight)
            {
                this.startingRow += this.stripHeight;
                this.nextRow = fkgozg.fmodpn(1);
            }
        }

        private fkgjyu owner;

        private fkgjyt<byte> wholeImage;

        private byte[][] buffer;

        private int stripHeight;

        /// <summary>
        /// This is the first whole-image row of the current strip.
        /// </summary>
        private int startingRow;

        /// <summary>
        /// This is the position inside the current strip, in rows.
        /// </summary>
        private int nextRow;

        private fkgjzy.ProcessMode processMode;
    }
}
