/*
 * Writes bytes either straight into a qqyrti<byte> buffer or, in stream mode, into a qqysva<byte>
 * pending buffer that vhmayn copies out to a writable Stream. Bytes are placed in the gladse span
 * and counted in sbdsnt until vhmayn commits them, adding them to the running total sbdsnu. Marker
 * writes go through vhmayr, vhmayy or the vhmayz/vhmaza pair, each updating gladsi and gladsg. The
 * target can be reset or swapped with vhmayi, vhmayj and vhmayk; after Dispose both targets are
 * null and guarded calls throw ObjectDisposedException.
 */
namespace AlleNo.Extensions
{
  [global::System.Diagnostics.DebuggerDisplay("{DebuggerDisplay,nq}")]
  internal sealed partial class qqyswp : global::System.IDisposable, qqypuo
  {
    private static readonly int gladry;
    private const int gladrz = 4096;
    private const int gladsa = 256;
    /// <summary>
    /// While the writer is live exactly one of gladsb and gladsc is set; vhmaym reads both being
    /// null as disposed.
    /// </summary>
    private qqyrti<byte> gladsb;
    private global::System.IO.Stream gladsc;
    private qqysva<byte> gladsd;
    private qqyrsp<byte> gladse;
    private bool gladsf;
    private qqysvq gladsg;
    private qqysvi gladsh;
    /// <summary>
    /// sbdsny exposes only the bits of this value kept by a mask from qqytdz.
    /// </summary>
    private int gladsi;
    private qqyswo gladsj;
    private int gladsk;
    private long gladsl;
    private static readonly char[] gladsm;

    public int sbdsnt
    {
      get
      {
        return gladsk;
      }
      private set
      {
        gladsk = value;
      }
    }

    public long sbdsnu
    {
      get
      {
        return gladsl;
      }
      private set
      {
        gladsl = value;
      }
    }

    public qqyswo sbdsnv
    {
      get
      {
        return gladsj;
      }
    }

    private int sbdsnw
    {
      get
      {
        return sbdsny * qqytdz.bvtfwh(5);
      }
    }

    internal qqysvq sbdsnx
    {
      get
      {
        return gladsg;
      }
    }

    public int sbdsny
    {
      get
      {
        return gladsi & qqytdz.bvtfwh(2325);
      }
    }

    public qqyswp(qqyrti<byte> buffer, qqyswo options = default(qqyswo))
    {
      if (buffer == null)
      {
        throw new global::System.ArgumentNullException(qqytdy.bvtfwe(1029136));
      }
      gladsb = buffer;
      gladsj = options;
    }

    /// <summary>
    /// Stream mode needs a writable stream and gets its own pending buffer, because bytes are
    /// staged there before vhmayn writes them out.
    /// </summary>
    public qqyswp(global::System.IO.Stream stream, qqyswo options = default(qqyswo))
    {
      if (stream == null)
      {
        throw new global::System.ArgumentNullException(qqytdy.bvtfwe(1029229));
      }
      if (stream.CanWrite == false)
      {
        throw new global::System.ArgumentException(qqysuf.yrugii);
      }
      gladsc = stream;
      gladsd = new qqysva<byte>();
      gladsj = options;
    }

    /// <summary>
    /// Keeps the current target but discards any bytes still staged in the pending buffer.
    /// </summary>
    public void vhmayi()
    {
      vhmaym();
      qqysva<byte> pending = gladsd;
      if (pending != null)
      {
        pending.yiytkl();
      }
      vhmayl();
    }

    [qqysub((byte)1)]
    public void vhmayj(global::System.IO.Stream stream)
    {
      // The disposed check runs before argument validation, so a disposed writer throws
      // ObjectDisposedException even for a null stream.
      vhmaym();

      if (stream == null)
      {
        throw new global::System.ArgumentNullException(qqytdy.bvtfwe(1029222));
      }
      if (stream.CanWrite == false)
      {
        throw new global::System.ArgumentException(qqysuf.yrugii);
      }

      gladsc = stream;
      // An existing pending buffer is cleared and reused rather than replaced.
      if (gladsd != null)
      {
        gladsd.yiytkl();
      }
      else
      {
        gladsd = new qqysva<byte>();
      }

      gladsb = null;
      vhmayl();
    }

    [qqysub((byte)1)]
    public void vhmayk(qqyrti<byte> buffer)
    {
      vhmaym();

      if (buffer == null)
      {
        throw new global::System.ArgumentNullException(qqytdy.bvtfwe(1029247));
      }

      gladsb = buffer;

      // Buffer mode stages nothing, so the stream and its pending buffer are dropped together.
      gladsc = null;
      gladsd = null;
      vhmayl();
    }

    private void vhmaym()
    {
      if (gladsc == null && gladsb == null)
      {
        throw new global::System.ObjectDisposedException(qqytdy.bvtfwe(1029196));
      }
    }

    public void vhmayn()
    {
      vhmaym();
      // Clearing the span forces vhmays to request fresh space through vhmazu after a flush.
      gladse = default(qqyrsp<byte>);

      if (gladsc != null)
      {
        if (sbdsnt != 0)
        {
          // Commits the staged count to the pending buffer, then writes that buffer's written
          // region as one array segment and adds its size to sbdsnu.
          gladsd.ymutsu(sbdsnt);
          sbdsnt = qqytdz.bvtfwh(1);

          global::System.ArraySegment<byte> segment;
          qqyrtf.kbglek<byte>(gladsd.jvqojx, out segment);
          gladsc.Write(segment.Array, segment.Offset, segment.Count);
          sbdsnu += gladsd.jvqojz;

          gladsd.yiytkl();
        }
        gladsc.Flush();
        return;
      }

      if (sbdsnt != 0)
      {
        // In buffer mode the bytes are already in place, so committing only advances the buffer
        // and adds the count to the total.
        gladsb.ymutsu(sbdsnt);
        sbdsnu += sbdsnt;
        sbdsnt = qqytdz.bvtfwh(1);
      }
    }

    public void Dispose()
    {
      // Returns early when both targets are already null, so a second Dispose does nothing.
      if (gladsc == null && gladsb == null)
      {
        return;
      }
      vhmayn();
      vhmayl();
      gladsc = null;
      gladsd = null;
      gladsb = null;
    }

    public qqytcr vugobr()
    {
      qlxeqr stateMachine;
      stateMachine = default(qlxeqr);
      // Stores a fresh builder and this in the qlxeqr state machine, sets its state to -1, starts
      // it and returns the builder's result.
      stateMachine.gvsjqq = qqytcy.Create();
      stateMachine.gvsjqr = this;
      stateMachine.gvsjqp = -1;
      stateMachine.gvsjqq.psviuu<qlxeqr>(ref stateMachine);
      return stateMachine.gvsjqq.gauomv;
    }

    public void vhmayp()
    {
      vhmayr((byte)qqytdz.bvtfwh(282));
      gladsg = (qqysvq)(byte)qqytdz.bvtfwh(6);
    }

    public void vhmayq()
    {
      vhmayr((byte)qqytdz.bvtfwh(338));
      gladsg = (qqysvq)(byte)qqytdz.bvtfwh(0);
    }

    private void vhmayr(byte marker)
    {
      int count = sbdsny;
      // Past a depth limit from qqytdz, qqysvd.rgpryq is called with the current gladsi before any
      // byte is written.
      if (count >= qqytdz.bvtfwh(2303))
      {
        qqysvd.rgpryq((qqyswk)qqytdz.bvtfwh(43), gladsi, (byte)qqytdz.bvtfwh(1), (qqysvq)(byte)qqytdz.bvtfwh(1));
      }
      // The vpqshw option selects the vhmayt path; without it the marker is written directly by
      // vhmays.
      if (gladsj.vpqshw)
      {
        vhmayt(marker);
      }
      else
      {
        vhmays(marker);
      }
      // gladsi is masked back to its depth bits before the adjustment.
      gladsi &= qqytdz.bvtfwh(2325);
      gladsi += qqytdz.bvtfwh(0);
    }

    private void vhmays(byte marker)
    {
      // Space left is the span length minus the staged count; below a threshold vhmazu is asked
      // for more before indexing.
      int available = gladse.jqwyrn - sbdsnt;
      if (available < qqytdz.bvtfwh(5))
      {
        vhmazu(qqytdz.bvtfwh(5));
      }
      qqyrsu<byte> target = gladse.jqwyrp;
      int index;
      // When gladsi is below a threshold, an extra byte is written ahead of the marker.
      if (gladsi < qqytdz.bvtfwh(1))
      {
        index = sbdsnt;
        sbdsnt = index + qqytdz.bvtfwh(0);
        target[index] = (byte)qqytdz.bvtfwh(1785);
      }
      index = sbdsnt;
      sbdsnt = index + qqytdz.bvtfwh(0);
      target[index] = marker;
    }

    private void vhmayt(byte marker)
    {
      // With vpqshu set, vhmayv writes the marker and the vhmayu/vhmazt checks run only when
      // vpqshv is clear; otherwise the checks always run before vhmays.
      if (gladsj.vpqshu)
      {
        if (!gladsj.vpqshv)
        {
          vhmayu();
          vhmazt(marker);
        }
        vhmayv(marker);
        return;
      }
      vhmayu();
      vhmazt(marker);
      vhmays(marker);
    }

    private void vhmayu()
    {
      // When gladsf is set, only one gladsg value passes; otherwise gladsg must be zero when
      // sbdsny is zero.
      if (gladsf)
      {
        if ((byte)gladsg != qqytdz.bvtfwh(4))
        {
          qqysvd.rgpryq((qqyswk)qqytdz.bvtfwh(418), qqytdz.bvtfwh(1), (byte)qqytdz.bvtfwh(1), gladsg);
        }
        return;
      }
      if (sbdsny == 0 && (byte)gladsg != 0)
      {
        qqysvd.rgpryq((qqyswk)qqytdz.bvtfwh(386), qqytdz.bvtfwh(1), (byte)qqytdz.bvtfwh(1), gladsg);
      }
    }

    public void vhmayw(qqysvo item)
    {
      vhmayy(item.uupytf, (byte)qqytdz.bvtfwh(282));
      gladsg = (qqysvq)(byte)qqytdz.bvtfwh(6);
    }

    public void vhmayx(qqysvo item)
    {
      vhmayy(item.uupytf, (byte)qqytdz.bvtfwh(338));
      gladsg = (qqysvq)(byte)qqytdz.bvtfwh(0);
    }

    private void vhmayy(qqyrst<byte> data, byte marker)
    {
      // vhmbei runs before vhmazc writes the data with the marker, and gladsi is then adjusted the
      // same way as in vhmayr.
      vhmbei();
      vhmazc(data, marker);
      gladsi &= qqytdz.bvtfwh(2325);
      gladsi += qqytdz.bvtfwh(0);
    }

    public void vhmayz(qqyrst<byte> data)
    {
      vhmbeh(data);
      vhmazb(data, (byte)qqytdz.bvtfwh(282));
      gladsi &= qqytdz.bvtfwh(2325);
      gladsi += qqytdz.bvtfwh(0);
      gladsg = (qqysvq)(byte)qqytdz.bvtfwh(6);
    }

    public void vhmaza(qqyrst<byte> data)
    {
      vhmbeh(data);
      vhmazb(data, (byte)qqytdz.bvtfwh(338));
      gladsi &= qqytdz.bvtfwh(2325);
      gladsi += qqytdz.bvtfwh(0);
      gladsg = (qqysvq)(byte)qqytdz.bvtfwh(0);
    }
  }
}
