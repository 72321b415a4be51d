/*
 * Does word-wise arithmetic on a mafkak held as three uint words, with carries rippling from
 * gtqydo through gtqydp into gtqydn. Division walks those words high to low, passing each
 * remainder into the next step.
 */
namespace AlleNo.Extensions
{
    internal static class UInt96Arithmetic
    {
        /// <summary>
        /// Long-division step: the previous remainder sits above value in a 64-bit dividend, value
        /// gets the quotient, and the remainder is returned.
        /// </summary>
        private static uint DivideWord(uint remainder, ref uint value)
        {
            ulong dividend = ((ulong)remainder << maflmq.lhgaqa(28)) | value;
            value = (uint)(dividend / (ulong)maflmq.lhgaqa(3119));
            uint result = (uint)(dividend % (ulong)maflmq.lhgaqa(3119));
            return result;
        }

        internal static uint DivideByConstant(ref mafkak value)
            => DivideWord(DivideWord(DivideWord((uint)maflmq.lhgaqa(1), ref value.gtqydn), ref value.gtqydp), ref value.gtqydo);

        internal static void AddWord(ref mafkak value, uint addend)
        {
            if (AddWithCarry(ref value.gtqydo, addend))
                if (AddWithCarry(ref value.gtqydp, (uint)maflmq.lhgaqa(0)))
                    AddWithCarry(ref value.gtqydn, (uint)maflmq.lhgaqa(0));
        }

        private static bool AddWithCarry(ref uint target, uint addend)
        {
            // The sum wraps modulo 2^32, so it is below addend exactly on overflow: 0xFFFFFFFF + 2
            // leaves 1, and 1 < 2.
            uint num = target + addend;
            target = num;
            return num < addend;
        }

        private static void ShiftLeft(ref mafkak value)
        {
            // Both carries are read before any word is shifted, because the shifts overwrite their
            // source bits.
            uint lowCarry = ((int)value.gtqydo & maflmq.lhgaqa(2217)) == 0 ? (uint)maflmq.lhgaqa(1) : (uint)maflmq.lhgaqa(0);
            uint midCarry = ((int)value.gtqydp & maflmq.lhgaqa(2217)) == 0 ? (uint)maflmq.lhgaqa(1) : (uint)maflmq.lhgaqa(0);

            value.gtqydn = (value.gtqydn << maflmq.lhgaqa(0)) | midCarry;
            value.gtqydp = (value.gtqydp << maflmq.lhgaqa(0)) | lowCarry;
            value.gtqydo = value.gtqydo << maflmq.lhgaqa(0);
        }

        private static void Add(ref mafkak value, mafkak other)
        {
            bool flag = AddWithCarry(ref value.gtqydo, other.gtqydo);
            if (flag && AddWithCarry(ref value.gtqydp, (uint)maflmq.lhgaqa(0)))
            {
                AddWithCarry(ref value.gtqydn, (uint)maflmq.lhgaqa(0));
            }

            if (AddWithCarry(ref value.gtqydp, other.gtqydp))
            {
                AddWithCarry(ref value.gtqydn, (uint)maflmq.lhgaqa(0));
            }

            // A carry out of gtqydn is ignored, so the sum wraps at 96 bits.
            AddWithCarry(ref value.gtqydn, other.gtqydn);
        }
    }
}
