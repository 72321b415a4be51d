/*
 * An abstract byte-buffer reader and a pass controller for JPEG decompression. JpegSourceManager
 * serves bytes from a buffer that subclasses supply through InitInternalBuffer and refill through
 * FillInputBuffer. Every read method calls FillInputBuffer when the buffer is empty and reports
 * failure when it returns false. JpegDecompressMaster chooses which quantizer object cinfo uses
 * for each output pass, sets the pipeline modes, and fills in the pass-count fields on
 * cinfo.qfeuut.
 */
namespace AlleNo.Extensions
{
	internal abstract class JpegSourceManager
	{
		public abstract void InitSource();

		public abstract bool FillInputBuffer();

		protected void InitInternalBuffer(byte[] buffer, int size)
		{
			this.bytesInBuffer = size;
			this.position = qqytdz.bvtfwh(1);
			this.buffer = buffer;
		}

		/// <summary>
		/// Whole buffers are discarded and refilled until the remainder fits. Example: with 10
		/// bytes buffered, skipping 25 drops those 10, refills, then advances 15 into the new
		/// buffer. If a refill fails, the skip stops silently.
		/// </summary>
		public virtual void SkipInputData(int numBytes)
		{
			if (numBytes <= qqytdz.bvtfwh(1))
			{
				return;
			}
			while (numBytes > this.bytesInBuffer)
			{
				numBytes -= this.bytesInBuffer;
				if (!this.FillInputBuffer())
				{
					return;
				}
			}
			this.position += numBytes;
			this.bytesInBuffer -= numBytes;
		}

		public virtual bool ResyncToRestart(qqyofm cinfo, int desired)
		{
			cinfo.brgpjn((qqyofo)qqytdz.bvtfwh(363), new object[]
			{
				cinfo.qfeuxt,
				desired
			});
			// Each pass chooses action 1, 2 or 3. Action 1 clears cinfo.qfeuxt and reports
			// success. Action 2 moves on through cinfo.qfeuxz.wwsjki and tests the new
			// cinfo.qfeuxt, returning false if that call fails. Action 3 returns true and leaves
			// cinfo.qfeuxt unchanged.
			for (;;)
			{
				int action;
				if (cinfo.qfeuxt < qqytdz.bvtfwh(869))
				{
					action = 2;
				}
				else if (cinfo.qfeuxt < qqytdz.bvtfwh(873) || cinfo.qfeuxt > qqytdz.bvtfwh(1093))
				{
					action = 3;
				}
				else if (cinfo.qfeuxt == qqytdz.bvtfwh(873) + ((desired + 1) & qqytdz.bvtfwh(16)) || cinfo.qfeuxt == qqytdz.bvtfwh(873) + ((desired + 2) & qqytdz.bvtfwh(16)))
				{
					action = 3;
				}
				else if (cinfo.qfeuxt == qqytdz.bvtfwh(873) + ((desired - 1) & qqytdz.bvtfwh(16)) || cinfo.qfeuxt == qqytdz.bvtfwh(873) + ((desired - 2) & qqytdz.bvtfwh(16)))
				{
					action = 2;
				}
				else
				{
					action = 1;
				}
				cinfo.brgpjq(qqytdz.bvtfwh(7), (qqyofo)qqytdz.bvtfwh(2448), new object[]
				{
					cinfo.qfeuxt,
					action
				});
				switch (action)
				{
				case 1:
					cinfo.qfeuxt = 0;
					return true;
				case 2:
					if (!cinfo.qfeuxz.wwsjki())
					{
						return false;
					}
					break;
				case 3:
					return true;
				}
			}
		}

		public virtual void TermSource()
		{
		}

		/// <summary>
		/// Bytes are read big-endian: 0x12 then 0x34 yields 0x1234. If the second refill fails,
		/// value keeps only the shifted first byte.
		/// </summary>
		public virtual bool GetTwoBytes(out int value)
		{
			if (!this.EnsureBufferNotEmpty())
			{
				value = 0;
				return false;
			}
			this.bytesInBuffer--;
			value = (int)(this.buffer[this.position++] << 8);
			if (!this.EnsureBufferNotEmpty())
			{
				return false;
			}
			this.bytesInBuffer--;
			value += this.buffer[this.position++];
			return true;
		}

		public virtual bool GetByte(out int value)
		{
			if (this.bytesInBuffer == 0)
			{
				if (!this.FillInputBuffer())
				{
					value = 0;
					return false;
				}
			}
			this.bytesInBuffer--;
			value = (int)this.buffer[this.position++];
			return true;
		}

		/// <summary>
		/// This never refills, so it may return fewer than amount bytes, even zero. It writes from
		/// dest[0].
		/// </summary>
		public virtual int GetBytes(byte[] dest, int amount)
		{
			int count = amount;
			if (count > this.bytesInBuffer)
			{
				count = this.bytesInBuffer;
			}
			for (int i = 0; i < count; i++)
			{
				dest[i] = this.buffer[this.position];
				this.position++;
				this.bytesInBuffer--;
			}
			return count;
		}

		public virtual bool EnsureBufferNotEmpty()
		{
			if (this.bytesInBuffer == 0)
			{
				if (!this.FillInputBuffer())
				{
					return false;
				}
			}
			return true;
		}

		private byte[] buffer;

		private int bytesInBuffer;

		private int position;
	}
}
namespace AlleNo.Extensions
{
	internal sealed partial class JpegDecompressMaster
	{
		public JpegDecompressMaster(qqyofm cinfo)
		{
			this.cinfo = cinfo;
			this.ndqpjn();
		}

		/// <summary>
		/// A dummy pass is always followed by a real pass. That pass calls wqfjli(false) and uses
		/// CrankDest modes.
		/// </summary>
		public void PrepareForOutputPass()
		{
			if (this.isDummyPass)
			{
				this.isDummyPass = false;
				this.cinfo.qfeuye.wqfjli(false);
				this.cinfo.qfeuxx.ydnqtu(qqyohg.CrankDest);
				this.cinfo.qfeuxv.yksxyf(qqyohg.CrankDest);
			}
			else
			{
				if (this.cinfo.qfeuvi && this.cinfo.qfeuvv == null)
				{
					// Only the two-pass quantizer sets isDummyPass, so the next call takes the
					// branch above.
					if (this.cinfo.qfeuvk && this.cinfo.qfeuvo)
					{
						this.cinfo.qfeuye = this.quantizer2Pass;
						this.isDummyPass = true;
					}
					else if (this.cinfo.qfeuvm)
					{
						this.cinfo.qfeuye = this.quantizer1Pass;
					}
					else
					{
						this.cinfo.brgpjj((qqyofo)qqytdz.bvtfwh(37));
					}
				}
				this.cinfo.qfeuyb.pectvl();
				this.cinfo.qfeuxw.kycwfo();
				if (!this.cinfo.qfeuve)
				{
					this.cinfo.qfeuyc.psxkoh();
					if (this.cinfo.qfeuvi)
					{
						this.cinfo.qfeuye.wqfjli(this.isDummyPass);
					}
					this.cinfo.qfeuxx.ydnqtu(this.isDummyPass ? qqyohg.SaveAndPass : qqyohg.PassThrough);
					this.cinfo.qfeuxv.yksxyf(qqyohg.PassThrough);
				}
			}
			if (this.cinfo.qfeuut != null)
			{
				this.cinfo.qfeuut.gkmuqe = this.passNumber;
				// A dummy pass counts as two passes in this total.
				this.cinfo.qfeuut.gkmuqf = this.passNumber + (this.isDummyPass ? 2 : 1);
				if (this.cinfo.qfeuvd && !this.cinfo.qfeuxy.ujnrcg())
				{
					this.cinfo.qfeuut.gkmuqf += (this.cinfo.qfeuvo ? 2 : 1);
				}
			}
		}

		public void FinishOutputPass()
		{
			if (this.cinfo.qfeuvi)
			{
				this.cinfo.qfeuye.wqfjlk();
			}
			this.passNumber += qqytdz.bvtfwh(0);
		}

		public bool IsDummyPass()
		{
			return this.isDummyPass;
		}

		private qqyofm cinfo;

		private int passNumber;

		private bool isDummyPass;

		private bool usingMergedUpsample;

		private qqyogx quantizer1Pass;

		private qqyogx quantizer2Pass;
	}
}
