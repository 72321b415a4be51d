/*
 * Represents one indexed entry of an hkobbc source, reading its text and definition from that
 * source by index and caching the definition on first use.
 */
using System;
using NPOI.SS.Formula.PTG;

namespace IronXL.Extensions
{
    internal sealed class hkobay
    {
        private hkobbc source;

        private hkoazp scope;

        private hkoazo cachedDefinition;

        private int index;

        public hkobay(hkobbc owner, hkoazp context, int position)
        {
            if (position < 0)
            {
                throw new ArgumentException("Index must not be neagive, got " + position.ToString());
            }
            source = owner;
            scope = context;
            index = position;
        }

        public string pvviyb => source.kisqjq(index);

        public hkobmz lgoxen(int column, int row)
        {
            return source.kisqkt(Definition, index, column, row, scope);
        }

        private hkoazo Definition
        {
            get
            {
                // Fetched lazily and kept, so kisqjs runs at most once per instance unless it
                // returns null.
                if (cachedDefinition == null)
                {
                    cachedDefinition = source.kisqjs(index);
                }
                return cachedDefinition;
            }
        }

        public bool lgoxeo(int column, int row)
        {
            hkoazm cell = Definition.ymiaqv(column, row);
            // Returns true only when the cell exists, its wfiggv equals 2, and its parsed tokens
            // include an hkobca whose name is exactly IV.
            if (cell == null || (int)cell.wfiggv != 2)
            {
                return false;
            }
            Ptg[] tokens = source.wkltym.wxybte(cell);
            for (int i = 0; i < tokens.Length; i++)
            {
                object token = tokens[i];
                if (token is hkobca named && "IV".Equals(named.Name))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
