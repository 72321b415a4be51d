using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gfvgzz<T> where T : gfvgww, new()
    {
        /// <summary>
        /// T and the three reference arguments are passed through to gfvhaa&lt;T&gt;.Loop. That
        /// method nulls Message on entry, so a Message set here is kept only when this method
        /// returns directly.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int HashCode = default(int);
            // A zero divisor throws DivideByZeroException. Otherwise the result is smaller than
            // the divisor.
            pointless_number %= (ulong)gfviii.cnjjhw(3119);
            int step = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(57);
            bool reduced = false;
            while (!reduced)
            {
                // With one XOR key reused on every pass, step toggles between two values whenever
                // no case writes a new one.
                step ^= gfviii.cnjjhw(140);
                switch (step + 105)
                {
                    case 0:
                        step = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(84);
                        break;
                    case 1:
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3120))
                        {
                            return gfvhaa<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        step = -20;
                        break;
                    case 2:
                        if (pointless_number % (ulong)gfviii.cnjjhw(3121) >= (ulong)gfviii.cnjjhw(29))
                        {
                            reduced = true;
                        }
                        else
                        {
                            step = -17;
                        }
                        break;
                    case 3:
                        // The XOR runs after the modulo, so the altered value may again exceed the
                        // earlier divisor.
                        pointless_number ^= (ulong)gfviii.cnjjhw(3122);
                        reduced = true;
                        break;
                    default:
                        step = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(57);
                        break;
                }
            }

            // Computed after the first loop ends, so it reflects any XOR from case 3.
            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3123);
            int state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
            while (true)
            {
                state ^= gfviii.cnjjhw(182);
                switch (state)
                {
                    case -114:
                        // A HashCode of -5 prints as 2 chars, and the suffix's length is added
                        // before comparing against cnjjhw(5).
                        if (Enumerable.Count(Enumerable.ToArray(HashCode.ToString() + gfviil.cnjjig("", 63655))) >= gfviii.cnjjhw(5))
                        {
                            return gfvhaa<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        state = -5;
                        continue;
                    case -113:
                        state = -28;
                        continue;
                    case -112:
                        Message = string.Format(gfviil.cnjjig("", 59355), (object)pointless_number);
                        state = -7;
                        continue;
                    case -111:
                        // Depends on the runtime's string hashing, which may be randomized per
                        // process.
                        HashCode = remainder.ToString(gfviil.cnjjig("", 60331)).GetHashCode();
                        state = gfvgvm.ctkeum(41);
                        continue;
                    case -110:
                        return gfviii.cnjjhw(1) != 0;
                }
                // When no case matches, the state is reset to its seed and the next XOR gives the
                // first-pass value again.
                state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
            }
        }
    }
}
