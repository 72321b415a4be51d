/*
 * Stores objects in eight dictionaries for later lookup. Five are keyed by an item paired with a
 * yexoaj context and three by an item alone. Each getter returns the stored value, or null when
 * the key is absent, so a caller can probe with a getter and then store with the matching rjqgkb
 * overload. Stores use Dictionary.Add, so storing twice under one key throws ArgumentException.
 * For the single-key maps, a null key throws ArgumentNullException on both get and store.
 */
using System.Collections.Generic;
namespace IronXL.Extensions
{
    internal sealed class yexogv
    {
        /// <summary>
        /// Pair keys are built as (key, context), item first, and match by object.Equals on both
        /// parts. The same item under another context is therefore a separate entry, for example
        /// (n, c1) and (n, c2).
        /// </summary>
        private readonly Dictionary<yexogu<yexocx, yexoaj>, yexogb> cxPairToB = new Dictionary<yexogu<yexocx, yexoaj>, yexogb>();

        private readonly Dictionary<yexogu<yexogo, yexoaj>, yexogf> nodePairToF = new Dictionary<yexogu<yexogo, yexoaj>, yexogf>();

        private readonly Dictionary<yexogu<yexocy, yexoaj>, yexogf> cyPairToF = new Dictionary<yexogu<yexocy, yexoaj>, yexogf>();

        private readonly Dictionary<yexogu<yexogo, yexoaj>, yexogd> nodePairToD = new Dictionary<yexogu<yexogo, yexoaj>, yexogd>();

        private readonly Dictionary<yexogu<yexogo, yexoaj>, yexogk> nodePairToK = new Dictionary<yexogu<yexogo, yexoaj>, yexogk>();

        private readonly Dictionary<yexogo, yexogl> nodeToL = new Dictionary<yexogo, yexogl>();

        private readonly Dictionary<yexogo, yexogh> nodeToH = new Dictionary<yexogo, yexogh>();

        /// <summary>
        /// Keyed by the source alone, unlike the pair-keyed maps, so one yexoed maps to at most one
        /// yexogt here.
        /// </summary>
        private readonly Dictionary<yexoed, yexogt> sourceToNode = new Dictionary<yexoed, yexogt>();

        /// <summary>
        /// Most getters and setters share the name rjqgkb, and the argument types chosen at compile
        /// time pick the dictionary. Since yexogt derives from yexogo, passing a yexogt selects the
        /// yexogo overloads.
        /// </summary>
        public yexogb rjqgkb(yexoaj context, yexocx key)
        {
            yexogb result;
            if (this.cxPairToB.TryGetValue(new yexogu<yexocx, yexoaj>(key, context), out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Does not overwrite: a second store for an equal (key, context) pair throws.
        /// </summary>
        public void rjqgkb(yexoaj context, yexocx key, yexogb value)
        {
            this.cxPairToB.Add(new yexogu<yexocx, yexoaj>(key, context), value);
        }
        public yexogf rjqgkb(yexoaj context, yexogo key)
        {
            yexogf result;
            if (this.nodePairToF.TryGetValue(new yexogu<yexogo, yexoaj>(key, context), out result))
            {
                return result;
            }
            return null;
        }
        public yexogf rjqgkb(yexoaj context, yexocy key)
        {
            yexogf result;
            if (this.cyPairToF.TryGetValue(new yexogu<yexocy, yexoaj>(key, context), out result))
            {
                return result;
            }
            return null;
        }
        public void rjqgkb(yexoaj context, yexogo key, yexogf value)
        {
            this.nodePairToF.Add(new yexogu<yexogo, yexoaj>(key, context), value);
        }
        public void rjqgkb(yexoaj context, yexocy key, yexogf value)
        {
            this.cyPairToF.Add(new yexogu<yexocy, yexoaj>(key, context), value);
        }
        /// <summary>
        /// Named apart from rjqgkb because this getter would have the same parameter list as the
        /// yexogf getter above, and C# cannot overload by return type alone; the same holds for zvf
        /// and zvg.
        /// </summary>
        public yexogd zve(yexoaj context, yexogo key)
        {
            yexogd result;
            if (this.nodePairToD.TryGetValue(new yexogu<yexogo, yexoaj>(key, context), out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// The setters for yexogd, yexogk and yexogf under a yexogo key differ only in the value's
        /// type, which is what routes each value to its own dictionary.
        /// </summary>
        public void rjqgkb(yexoaj context, yexogo key, yexogd value)
        {
            this.nodePairToD.Add(new yexogu<yexogo, yexoaj>(key, context), value);
        }
        public yexogk zvf(yexoaj context, yexogo key)
        {
            yexogk result;
            if (this.nodePairToK.TryGetValue(new yexogu<yexogo, yexoaj>(key, context), out result))
            {
                return result;
            }
            return null;
        }
        public void rjqgkb(yexoaj context, yexogo key, yexogk value)
        {
            this.nodePairToK.Add(new yexogu<yexogo, yexoaj>(key, context), value);
        }
        public yexogl rjqgkb(yexogo key)
        {
            yexogl result;
            if (this.nodeToL.TryGetValue(key, out result))
            {
                return result;
            }
            return null;
        }
        public void rjqgkb(yexogo key, yexogl value)
        {
            this.nodeToL.Add(key, value);
        }
        /// <summary>
        /// Same signature clash as zve: the yexogl getter already takes a single yexogo.
        /// </summary>
        public yexogh zvg(yexogo key)
        {
            yexogh result;
            if (this.nodeToH.TryGetValue(key, out result))
            {
                return result;
            }
            return null;
        }
        public void rjqgkb(yexogo key, yexogh value)
        {
            this.nodeToH.Add(key, value);
        }
        public yexogt rjqgkb(yexoed key)
        {
            yexogt result;
            if (this.sourceToNode.TryGetValue(key, out result))
            {
                return result;
            }
            return null;
        }
        /// <summary>
        /// Throws if this yexoed already has an entry, so each source keeps the first yexogt stored
        /// for it.
        /// </summary>
        public void rjqgkb(yexoed key, yexogt value)
        {
            this.sourceToNode.Add(key, value);
        }
    }
}
