/*
 * Holds parsed JPEG data in three small classes. JpegMarker keeps a marker byte with a buffer of
 * bounded size. JpegComponentInfo keeps one component's table indexes, sampling factors and block
 * and MCU sizes, and points to a JpegQuantTable of coefficient values.
 */
namespace AlleNo.Extensions
{
    internal sealed class JpegMarker
    {
        private byte marker;
        private int originalLength;
        private byte[] data;

        /// <summary>
        /// The buffer size comes from lengthLimit alone, so it can differ from originalLength. For
        /// example, originalLength 5000 with lengthLimit 1000 gives a 1000-byte array. A negative
        /// lengthLimit makes the array creation throw OverflowException.
        /// </summary>
        internal JpegMarker(byte marker, int originalLength, int lengthLimit)
        {
            this.marker = marker;
            this.originalLength = originalLength;
            data = new byte[lengthLimit];
        }

        public byte Marker { get { return marker; } }

        public int OriginalLength { get { return originalLength; } }

        /// <summary>
        /// Returns the stored array itself, not a copy, so writes through it change this marker's
        /// bytes.
        /// </summary>
        public byte[] Data { get { return data; } }
    }

    /// <summary>
    /// Some values sit behind properties while others are internal fields that same-assembly code
    /// reads and writes directly.
    /// </summary>
    internal sealed class JpegComponentInfo
    {
        private int componentId;
        private int componentIndex;
        private int horizontalSampling;
        private int verticalSampling;
        private int quantTableIndex;
        private int dcTableIndex;
        private int acTableIndex;
        private int widthInBlocks;
        internal int heightInBlocks;
        internal int dctScaledSize;
        internal int downsampledWidth;
        internal int downsampledHeight;
        internal int componentState;
        internal bool componentNeeded;
        internal int mcuWidth;
        internal int mcuHeight;
        internal int mcuBlocks;
        internal int mcuSampleWidth;
        internal int lastColumnWidth;
        internal int lastRowHeight;
        internal JpegQuantTable quantTable;

        internal JpegComponentInfo()
        {
        }

        /// <summary>
        /// Copies every field one by one. quantTable is a reference, so after the copy both objects
        /// share one table and changes to its values show through both. A null source throws
        /// NullReferenceException.
        /// </summary>
        internal void CopyFrom(JpegComponentInfo source)
        {
            componentId = source.componentId;
            componentIndex = source.componentIndex;
            horizontalSampling = source.horizontalSampling;
            verticalSampling = source.verticalSampling;
            quantTableIndex = source.quantTableIndex;
            dcTableIndex = source.dcTableIndex;
            acTableIndex = source.acTableIndex;
            widthInBlocks = source.widthInBlocks;
            heightInBlocks = source.heightInBlocks;
            dctScaledSize = source.dctScaledSize;
            downsampledWidth = source.downsampledWidth;
            downsampledHeight = source.downsampledHeight;
            componentState = source.componentState;
            componentNeeded = source.componentNeeded;
            mcuWidth = source.mcuWidth;
            mcuHeight = source.mcuHeight;
            mcuBlocks = source.mcuBlocks;
            mcuSampleWidth = source.mcuSampleWidth;
            lastColumnWidth = source.lastColumnWidth;
            lastRowHeight = source.lastRowHeight;
            quantTable = source.quantTable;
        }

        public int ComponentId { get { return componentId; } set { componentId = value; } }

        public int ComponentIndex { get { return componentIndex; } set { componentIndex = value; } }

        public int HorizontalSampling { get { return horizontalSampling; } set { horizontalSampling = value; } }

        public int VerticalSampling { get { return verticalSampling; } set { verticalSampling = value; } }

        public int QuantTableIndex { get { return quantTableIndex; } set { quantTableIndex = value; } }

        public int DcTableIndex { get { return dcTableIndex; } set { dcTableIndex = value; } }

        public int AcTableIndex { get { return acTableIndex; } set { acTableIndex = value; } }

        public int WidthInBlocks { get { return widthInBlocks; } set { widthInBlocks = value; } }

        /// <summary>
        /// The property has no setter, so code can only change this value through the internal
        /// field.
        /// </summary>
        public int DownsampledHeight { get { return downsampledHeight; } }

        /// <summary>
        /// Fills each slot with a fresh instance, so the result never holds null entries. A count
        /// of 0 gives an empty array. A negative count throws before any allocation.
        /// </summary>
        internal static JpegComponentInfo[] CreateArray(int count)
        {
            if (count < 0)
            {
                throw new System.ArgumentOutOfRangeException(fkgozf.fmodpk(229001));
            }

            JpegComponentInfo[] result = new JpegComponentInfo[count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = new JpegComponentInfo();
            }

            return result;
        }
    }

    internal sealed class JpegQuantTable
    {
        private bool sentTable;
        /// <summary>
        /// readonly only stops the array from being replaced. Its elements can still be written,
        /// and its length is fixed when the object is built.
        /// </summary>
        internal readonly short[] values = new short[fkgozg.fmodpn(23)];

        internal JpegQuantTable()
        {
        }

        public bool SentTable { get { return sentTable; } set { sentTable = value; } }
    }
}
