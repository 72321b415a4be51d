namespace AlleNo.Extensions;

/// <summary>
/// Defines the <see cref="CellUtils" />
/// </summary>
internal sealed partial class CellUtils : IndirectCopy
{
    /// <summary>
    /// Defines the _extraAmount
    /// </summary>
    private int _extraAmount;

    #region Ctor
    /// <summary>
    /// Initializes a new instance of the <see cref="CellUtils"/> class.
    /// </summary>
    /// <param name="mainStream">The mainStream<see cref="CodecContext"/></param>
    /// <param name="type">The type<see cref="CompressionMode"/></param>
    /// <param name="leaveOpen">The leaveOpen<see cref="string"/></param>
    public CellUtils(CodecContext mainStream, CompressionMode type, string leaveOpen) : base(mainStream, type, leaveOpen)
    {
    }
    #endregion

    #region Stream Implementation
    /// <summary>
    /// The CanRead
    /// </summary>
    /// <returns>The <see cref="bool"/></returns>
    public override bool CanRead()
    {
        return true;
    }

    /// <summary>
    /// Gets a value indicating whether CanSeek
    /// </summary>
    public override bool CanSeek => true;

    /// <summary>
    /// Gets a value indicating whether CanWrite
    /// </summary>
    public override bool CanWrite => true;

    /// <summary>
    /// The Read
    /// </summary>
    /// <param name="array">The array<see cref="byte[]"/></param>
    /// <param name="offset">The offset<see cref="int"/></param>
    /// <param name="count">The count<see cref="int"/></param>
    /// <param name="simpleDist">The simpleDist<see cref="short"/></param>
    /// <returns>The <see cref="bool"/></returns>
    public override bool Read(byte[] array, int offset, int count, short simpleDist)
    {
        // Read, ReadContinue and ReadFinal all share CompreDecompress, so unpacking makes no
        // distinction between the first, middle and last call.
        return CompreDecompress(array, offset, count, simpleDist);
    }

    /// <summary>
    /// The ReadContinue
    /// </summary>
    /// <param name="array">The array<see cref="byte[]"/></param>
    /// <param name="offset">The offset<see cref="int"/></param>
    /// <param name="count">The count<see cref="int"/></param>
    /// <param name="simpleDist">The simpleDist<see cref="short"/></param>
    /// <returns>The <see cref="bool"/></returns>
    public override bool ReadContinue(byte[] array, int offset, int count, short simpleDist)
    {
        return CompreDecompress(array, offset, count, simpleDist);
    }

    /// <summary>
    /// The ReadFinal
    /// </summary>
    /// <param name="array">The array<see cref="byte[]"/></param>
    /// <param name="offset">The offset<see cref="int"/></param>
    /// <param name="count">The count<see cref="int"/></param>
    /// <param name="simpleDist">The simpleDist<see cref="short"/></param>
    /// <returns>The <see cref="bool"/></returns>
    public override bool ReadFinal(byte[] array, int offset, int count, short simpleDist)
    {
        return CompreDecompress(array, offset, count, simpleDist);
    }

    /// <summary>
    /// The Initialize
    /// </summary>
    /// <param name="simpleDist">The simpleDist<see cref="short"/></param>
    /// <returns>The <see cref="bool"/></returns>
    public override bool Initialize(short simpleDist)
    {
        return InitializeChunkSize(simpleDist);
    }

    /// <summary>
    /// The Write
    /// </summary>
    /// <param name="array">The array<see cref="byte[]"/></param>
    /// <param name="offset">The offset<see cref="int"/></param>
    /// <param name="count">The count<see cref="int"/></param>
    /// <param name="simpleDist">The simpleDist<see cref="short"/></param>
    /// <returns>The <see cref="bool"/></returns>
    public override bool Write(byte[] array, int offset, int count, short simpleDist)
    {
        // Write packs the whole range in one call, unlike WriteContinue and WriteFinal, which go
        // through CompressInChunks.
        return Compress(array, offset, count, simpleDist);
    }

    /// <summary>
    /// The WriteContinue
    /// </summary>
    /// <param name="array">The array<see cref="byte[]"/></param>
    /// <param name="offset">The offset<see cref="int"/></param>
    /// <param name="count">The count<see cref="int"/></param>
    /// <param name="simpleDist">The simpleDist<see cref="short"/></param>
    /// <returns>The <see cref="bool"/></returns>
    public override bool WriteContinue(byte[] array, int offset, int count, short simpleDist)
    {
        return CompressInChunks(array, offset, count, simpleDist);
    }

    /// <summary>
    /// The WriteFinal
    /// </summary>
    /// <param name="array">The array<see cref="byte[]"/></param>
    /// <param name="offset">The offset<see cref="int"/></param>
    /// <param name="count">The count<see cref="int"/></param>
    /// <param name="simpleDist">The simpleDist<see cref="short"/></param>
    /// <returns>The <see cref="bool"/></returns>
    public override bool WriteFinal(byte[] array, int offset, int count, short simpleDist)
    {
        return CompressInChunks(array, offset, count, simpleDist);
    }

    #endregion


    #region CustomCompressionDecompression

    /// <summary>
    /// Chooses the chunk size used when compressing longer input.
    /// </summary>
    /// <param name="simpleDist">The simpleDist<see cref="short"/></param>
    /// <returns>The <see cref="bool"/></returns>
    private bool InitializeChunkSize(short simpleDist)
    {
        // The shared context decides the piece size once, at start-up. Changing the context
        // afterwards has no effect on _extraAmount until Initialize is called again.
        if (_context.UsesLargeChunks())
        {
            _extraAmount = _context.GetLargeChunkSize();
        }
        else
        {
            _extraAmount = _context.GetChunkSize();
        }
        // Always reports success, whichever size was picked.
        return true;
    }

    /// <summary>
    /// Compresses the given bytes in pieces of at most the chosen chunk size.
    /// </summary>
    /// <param name="array">The array<see cref="byte[]"/></param>
    /// <param name="offset">The offset<see cref="int"/></param>
    /// <param name="count">The count<see cref="int"/></param>
    /// <param name="simpleDist">The simpleDist<see cref="short"/></param>
    /// <returns>False as soon as a piece could not be compressed</returns>
    private bool CompressInChunks(byte[] array, int offset, int count, short simpleDist)
    {
        // Splits the input into pieces of at most _extraAmount bytes and packs each in order. For
        // example, count 10, with _extraAmount 4, gives pieces of 4, 4 and 2 bytes at offsets
        // offset, offset+4 and offset+8. Zero or negative count does no work and returns true.
        while (count > 0)
        {
            // _extraAmount is set only by InitializeChunkSize, so Initialize must run before
            // WriteContinue or WriteFinal. If it stays 0, length is 0 on every pass, count never
            // drops, and the loop never ends.
            int length = _extraAmount;
            if (count < length)
            {
                length = count;
            }
            // Stops at the first piece that fails. Pieces before it have already been packed, and
            // the remaining bytes are left unprocessed, so a false result means the output holds
            // only a prefix of the input.
            if (!Compress(array, offset, length, simpleDist))
            {
                return false;
            }
            // offset and count move together by the same length, so offset + count stays fixed and
            // each piece starts right after the previous one.
            offset += length;
            count -= length;
        }
        return true;
    }

    /// <summary>
    /// Defines the HuffmanDistanceCodes
    /// </summary>
    private enum HuffmanDistanceCodes
    {
        /// <summary>
        /// Defines the Ready
        /// </summary>
        Ready = 0,

        /// <summary>
        /// Defines the CopyingNonCompressedWithOffsetNotSaved
        /// </summary>
        CopyingNonCompressedWithOffsetNotSaved = 1,

        /// <summary>
        /// Defines the CopyingNonCompressedWithOffsetSaved
        /// </summary>
        CopyingNonCompressedWithOffsetSaved = 2,

        /// <summary>
        /// Defines the CopyingNonCompressedWithOffetSavedNotSimpleDist
        /// </summary>
        CopyingNonCompressedWithOffetSavedNotSimpleDist = 3
    }

    #endregion


}
