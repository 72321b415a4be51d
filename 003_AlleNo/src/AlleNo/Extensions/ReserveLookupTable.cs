/*
 * Holds three integers and an optional jagged byte array; only Value1 and Rows can change after
 * construction.
 */
#nullable enable

namespace AlleNo.Extensions
{
    internal sealed class ReserveLookupTable
    {
        public ReserveLookupTable(int value1, int value2, int value3)
        {
            // Value2 and Value3 are readonly fields, so only this constructor can set them.
            this.Value1 = value1;
            this.value2 = value2;
            this.value3 = value3;
        }
        public int Value1 { get { return this.value1; } set { this.value1 = value; } }
        public int Value2 { get { return this.value2; } }
        public int Value3 { get { return this.value3; } }

        /// <summary>
        /// Rows stays null until assigned, and each inner array may have its own length.
        /// </summary>
        public byte[][]? Rows
        {
            get => this.rows;
            set => this.rows = value;
        }
        #region Backing fields
        private int value1;
        private readonly int value2;
        private readonly int value3;
        private byte[][]? rows;
        #endregion
    }
}
