/*
 * Parses separator-delimited pattern text into a list of step objects, and provides matchers that
 * walk a tree against those steps. fkgmai.aadfpy splits the text at separator characters and turns
 * each segment into one step. It returns a SimplePath, or a BranchedPath once a fkgmat step
 * appears, with head, groups and tail dividing the steps around those markers. Each path hands out
 * matchers through rxiwes and rxiwet. The matchers derive from fkgmaj, which keeps a current state
 * plus a stack of saved ones: vugsft pushes a state when entering a node and vugsfu pops it on
 * leaving, so the two calls must be paired.
 */
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using AlleNo.Extensions;
using IronSoftware.Drawing; 

namespace AlleNo.Extensions
{
    /// <summary>
    /// Turns pattern text into path objects; every name-comparing step it creates gets the
    /// StringComparison held here.
    /// </summary>
    internal sealed class fkgmai
    {
        /// <summary>
        /// Segment boundaries and wildcard characters; both arrays are filled once in the static
        /// constructor.
        /// </summary>
        private static readonly char[] separators;
        private static readonly char[] wildcards;

        private readonly StringComparison comparison;

        public fkgmai()
        {
            // Without an argument the comparison comes from a constant cast to StringComparison.
            this.comparison = (StringComparison)fkgozg.fmodpn(4);
        }

        public fkgmai(StringComparison comparison)
        {
            this.comparison = comparison;
        }

        public StringComparison ddhfyc
        {
            get
            {
                return this.comparison;
            }
        }

        /// <summary>
        /// Scans the text left to right one segment at a time: FindNext gives the end of the
        /// segment, the segment becomes one step, and start moves past the separator that ended it.
        /// Null input throws ArgumentNullException.
        /// </summary>
        public fkgmad aadfpy(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(fkgozf.fmodpk(607769));
            }
            // Leading separators are dropped, and trailing ones are replaced by one fixed string
            // that is then parsed like any other text, so a trailing separator changes the
            // resulting steps.
            path = path.TrimStart(separators);
            if (path.TrimEnd(separators).Length < path.Length)
            {
                path = path.TrimEnd(separators) + fkgozf.fmodpk(607777);
            }
            List<fkgmac> steps = new List<fkgmac>();
            int length = path.Length;
            // The flag is set from one constant here and overwritten with another after any step
            // that is not fkgmas; an fkgmas segment throws ArgumentException whenever the flag is
            // false.
            bool parentAllowed = fkgozg.fmodpn(0) != 0;
            // These stay null until the first fkgmat step, and their being non-null is what
            // selects BranchedPath at the end.
            IList<fkgmac> head = null;
            IList<IList<fkgmac>> groups = null;
            IList<fkgmac> tail = null;
            int start = fkgozg.fmodpn(1);
            while (start < length)
            {
                int segmentStart = start;
                fkgmac step = null;
                int end = FindNext(path, separators, start, length);
                // A segment of one fixed length that matches fixed characters at three positions
                // has its start moved forward, so the checks below classify only the rest of it.
                // Two of those characters are the value that also fills the wildcard set.
                if (step == null && end - segmentStart == fkgozg.fmodpn(6) && path[segmentStart] == fkgozg.fmodpn(2224) && path[segmentStart + fkgozg.fmodpn(0)] == fkgozg.fmodpn(44) && path[segmentStart + fkgozg.fmodpn(5)] == fkgozg.fmodpn(2224))
                {
                    segmentStart += fkgozg.fmodpn(5);
                }
                // For fixed-length segments, both tested characters equal to the wildcard value
                // give fkgmat, and both equal to the second fixed value give fkgmas.
                if (step == null && end - segmentStart == fkgozg.fmodpn(5))
                {
                    if (path[segmentStart] == fkgozg.fmodpn(2224) && path[segmentStart + fkgozg.fmodpn(0)] == fkgozg.fmodpn(2224))
                    {
                        step = new fkgmat();
                    }
                    else if (path[segmentStart] == fkgozg.fmodpn(44) && path[segmentStart + fkgozg.fmodpn(0)] == fkgozg.fmodpn(44))
                    {
                        if (!parentAllowed)
                        {
                            throw new ArgumentException(fkgozf.fmodpk(607781));
                        }
                        step = new fkgmas();
                    }
                }
                // A segment of another fixed length holding the second fixed value gives fkgmaq,
                // which is never added to steps.
                if (step == null && end - segmentStart == fkgozg.fmodpn(0) && path[segmentStart] == fkgozg.fmodpn(44))
                {
                    step = new fkgmaq();
                }
                // A longer segment that opens with the fkgmat pattern followed by the second fixed
                // value yields fkgmat. end is pulled back to the segment start, so the next pass
                // resumes inside this segment instead of skipping the rest of it.
                if (step == null && end - segmentStart > fkgozg.fmodpn(5) && path[segmentStart] == fkgozg.fmodpn(2224) && path[segmentStart + fkgozg.fmodpn(0)] == fkgozg.fmodpn(2224) && path[segmentStart + fkgozg.fmodpn(5)] == fkgozg.fmodpn(44))
                {
                    step = new fkgmat();
                    end = segmentStart;
                }
                // Any other segment is cut at wildcard characters. Text before the first wildcard
                // is prefix, the piece ending at the segment end is suffix, and non-empty pieces
                // between go to middle. A segment with no wildcard at all becomes a literal fkgmar
                // instead.
                if (step == null)
                {
                    string prefix = string.Empty;
                    List<string> middle = new List<string>();
                    string suffix = string.Empty;
                    int next = 0;
                    for (int position = segmentStart; position < end; position = next + fkgozg.fmodpn(0))
                    {
                        int partStart = position;
                        next = FindNext(path, wildcards, position, end);
                        // partStart equal to segmentStart marks the first piece; a later piece
                        // reaching end becomes suffix even when it is empty.
                        if (partStart != segmentStart)
                        {
                            if (next == end)
                            {
                                suffix = Slice(path, partStart, next);
                            }
                            else if (partStart != next)
                            {
                                middle.Add(Slice(path, partStart, next));
                            }
                        }
                        else if (next != end)
                        {
                            prefix = Slice(path, partStart, next);
                        }
                        else
                        {
                            step = new fkgmar(Slice(path, partStart, next), this.ddhfyc);
                        }
                    }
                    if (step == null)
                    {
                        step = new fkgmau(prefix, middle, suffix, this.ddhfyc);
                    }
                }
                if (!(step is fkgmas))
                {
                    parentAllowed = fkgozg.fmodpn(1) != 0;
                }
                // fkgmaq steps are dropped here. A fkgmat closes the current run: the first one
                // snapshots every step so far as head, and later ones move a non-empty tail into
                // groups. Other steps join tail once branching has started, and every kept step,
                // fkgmat included, also goes into steps.
                if (!(step is fkgmaq))
                {
                    if (step is fkgmat)
                    {
                        if (head == null)
                        {
                            head = new List<fkgmac>(steps);
                            tail = new List<fkgmac>();
                            groups = new List<IList<fkgmac>>();
                        }
                        else if (tail.Count != 0)
                        {
                            groups.Add(tail);
                            tail = new List<fkgmac>();
                        }
                    }
                    else if (tail != null)
                    {
                        tail.Add(step);
                    }
                    steps.Add(step);
                }
                start = end + fkgozg.fmodpn(0);
            }
            if (head != null)
            {
                return new fkgmai.BranchedPath(steps, head, tail, groups);
            }
            return new fkgmai.SimplePath(steps);
        }

        /// <summary>
        /// Returns the first index of any of chars within [start, end), or end when none occurs, so
        /// callers can always slice up to the result.
        /// </summary>
        private static int FindNext(string text, char[] chars, int start, int end)
        {
            int index = text.IndexOfAny(chars, start, end - start);
            if (index != -1)
            {
                return index;
            }
            return end;
        }

        private static string Slice(string text, int start, int end)
        {
            return text.Substring(start, end - start);
        }

        /// <summary>
        /// Fills both character sets from constants; the wildcard set is what the segment splitter
        /// searches with FindNext.
        /// </summary>
        static fkgmai()
        {
            char[] separatorChars = new char[fkgozg.fmodpn(5)];
            separatorChars[fkgozg.fmodpn(1)] = (char)fkgozg.fmodpn(45);
            separatorChars[fkgozg.fmodpn(0)] = (char)fkgozg.fmodpn(285);
            fkgmai.separators = separatorChars;
            char[] wildcardChars = new char[fkgozg.fmodpn(0)];
            wildcardChars[fkgozg.fmodpn(1)] = (char)fkgozg.fmodpn(2224);
            fkgmai.wildcards = wildcardChars;
        }

        /// <summary>
        /// Path without fkgmat steps; rxiwes gives an fkgmam matcher and rxiwet an fkgmal matcher,
        /// both reading this same step list.
        /// </summary>
        private sealed class SimplePath : fkgmaa, fkgmad
        {
            private readonly IList<fkgmac> steps;

            public SimplePath(List<fkgmac> steps)
            {
                this.steps = steps;
            }

            public IList<fkgmac> tjiddi
            {
                get
                {
                    return this.steps;
                }
            }

            public fkgmae rxiwes()
            {
                return new fkgmam(this);
            }

            public fkgmae rxiwet()
            {
                return new fkgmal(this);
            }
        }

        /// <summary>
        /// Holds the full step list together with the split made by aadfpy. head is the steps
        /// before the first fkgmat, groups holds the non-empty runs between fkgmat steps, and tail
        /// is the run after the last one, which may be empty.
        /// </summary>
        private sealed class BranchedPath : fkgmaf, fkgmad
        {
            private readonly IList<IList<fkgmac>> groups;

            private readonly IList<fkgmac> tail;

            private readonly IList<fkgmac> steps;

            private readonly IList<fkgmac> head;

            public BranchedPath(List<fkgmac> steps, IList<fkgmac> head, IList<fkgmac> tail, IList<IList<fkgmac>> groups)
            {
                this.steps = steps;
                this.groups = groups;
                this.tail = tail;
                this.head = head;
            }

            public IList<IList<fkgmac>> nguysq
            {
                get
                {
                    return this.groups;
                }
            }

            public IList<fkgmac> nguysr
            {
                get
                {
                    return this.tail;
                }
            }

            public IList<fkgmac> tjiddi
            {
                get
                {
                    return this.steps;
                }
            }

            public IList<fkgmac> nguysp
            {
                get
                {
                    return this.head;
                }
            }

            public fkgmae rxiwes()
            {
                return new fkgmap(this);
            }

            public fkgmae rxiwet()
            {
                return new fkgmao(this);
            }
        }
    }

    /// <summary>
    /// Base for matchers that keep the current state in fqamki and save the states of enclosing
    /// nodes on a stack.
    /// </summary>
    internal abstract class fkgmaj<TState> : fkgmae
    {
        protected TState fqamki;

        private Stack<TState> stack = new Stack<TState>();

        protected fkgmaj()
        {
        }

        public abstract fkgmah ygpvll(fkgmax node);

        public abstract bool ygpvll(fkgmav node);

        public abstract void vugsft(fkgmav node);

        public virtual void ygpvlk(Action<fkgmac, bool> callback)
        {
        }

        /// <summary>
        /// Restores the state saved by the matching krkoaw; popping more often than states were
        /// pushed makes Stack.Pop throw InvalidOperationException.
        /// </summary>
        public virtual void vugsfu()
        {
            this.fqamki = this.stack.Pop();
        }

        /// <summary>
        /// Saves the current state before replacing it, so a later vugsfu returns to exactly this
        /// point.
        /// </summary>
        protected void krkoaw(TState state)
        {
            this.stack.Push(this.fqamki);
            this.fqamki = state;
        }

        /// <summary>
        /// Compares the stack depth with a constant; the subclasses throw InvalidOperationException
        /// when it holds, so their queries need a depth other than that one.
        /// </summary>
        protected bool krkoax()
        {
            return this.stack.Count == fkgozg.fmodpn(1);
        }
    }

    internal abstract class fkgmak : fkgmaj<fkgmak.sepxmt>
    {
        private readonly fkgmaa path;


        public fkgmak(fkgmaa path)
        {
            this.path = path;
        }

        /// <summary>
        /// Builds a result from the collected names only when the walk has not mismatched, the step
        /// index sits at the position uirgoz tests, and the node name passes uirgpa; otherwise it
        /// returns fkgmah.osqjtb.
        /// </summary>
        public override fkgmah ygpvll(fkgmax node)
        {
            if (this.krkoax())
            {
                throw new InvalidOperationException(fkglzs.guebbv);
            }
            if (!this.fqamki.sbbqgv && this.uirgoz())
            {
                if (this.uirgpa(node.Name))
                {
                    return fkgmah.mxghof(this.uirgpb(node));
                }
            }
            return fkgmah.osqjtb;
        }

        /// <summary>
        /// Derives the state for a child node from the current one and pushes it. A matching name
        /// advances the step index, while a failed match sets sbbqgv, which every state derived
        /// from it then keeps. When krkoax holds or sbbqgv is already set, the current state is
        /// pushed unchanged.
        /// </summary>
        public override void vugsft(fkgmav node)
        {
            fkgmak.sepxmt state = this.fqamki;
            if (!this.krkoax() && !this.fqamki.sbbqgv)
            {
                if (this.uirgpa(node.Name))
                {
                    fkgmac step = this.qgoniy.tjiddi[this.fqamki.sbbqgw];
                    if (state.sbbqgx || step.rbvncy)
                    {
                        // sepxmt is a struct, but its name list is a reference, so the copied
                        // state still shares the parent's list. Building a fresh list before
                        // adding keeps the parent state unchanged for when vugsfu restores it.
                        IList<string> collected = state.lqbten;
                        state = new fkgmak.sepxmt { sbbqgv = state.sbbqgv, sbbqgw = state.sbbqgw };
                        foreach (string name in collected)
                        {
                            state.lqbten.Add(name);
                        }
                        // sbbqgx is set from a constant here; when it is true, every later
                        // matching step in this branch also copies and collects names, whatever
                        // its rbvncy returns.
                        state.sbbqgx = fkgozg.fmodpn(0) != 0;
                        state.lqbten.Add(node.Name);
                    }
                    state.sbbqgw = state.sbbqgw + fkgozg.fmodpn(0);
                }
                else
                {
                    state.sbbqgv = fkgozg.fmodpn(0) != 0;
                }
            }
            this.krkoaw(state);
        }

        protected fkgmaa qgoniy
        {
            get
            {
                return this.path;
            }
        }

        /// <summary>
        /// Compares the step index with the step count less a constant, testing for one fixed
        /// position near the end of the list.
        /// </summary>
        protected bool uirgoz()
        {
            return this.fqamki.sbbqgw == this.qgoniy.tjiddi.Count - fkgozg.fmodpn(0);
        }

        /// <summary>
        /// Past the last step the answer is a constant and no step is consulted; otherwise the
        /// current step's vrkpoy decides.
        /// </summary>
        protected bool uirgpa(string name)
        {
            if (this.fqamki.sbbqgw >= this.qgoniy.tjiddi.Count)
            {
                return fkgozg.fmodpn(1) != 0;
            }
            return this.qgoniy.tjiddi[this.fqamki.sbbqgw].vrkpoy(name);
        }

        /// <summary>
        /// Passes the joined collected names to fkgmag.gjbffv together with the node name; the
        /// joined value is null when nothing was collected.
        /// </summary>
        protected string uirgpb(fkgmax node)
        {
            return fkgmag.gjbffv(this.fqamki.lqbteo, node.Name);
        }

        /// <summary>
        /// Per-node walk state: sbbqgv is the mismatch flag, sbbqgw the index of the next step to
        /// match, sbbqgx the collect flag, and names the collected node names.
        /// </summary>
        public struct sepxmt
        {
            public bool sbbqgv;

            public int sbbqgw;

            public bool sbbqgx;

            private IList<string> names;

            /// <summary>
            /// Creates the list on first read, so a default struct has no list until something asks
            /// for it.
            /// </summary>
            public IList<string> lqbten
            {
                get
                {
                    if (this.names == null)
                    {
                        this.names = new List<string>();
                    }
                    return this.names;
                }
            }

            /// <summary>
            /// Unlike lqbten it never creates the list, and returns null when nothing was
            /// collected.
            /// </summary>
            public string lqbteo
            {
                get
                {
                    if (this.names != null)
                    {
                        return string.Join(fkgozf.fmodpk(607837), this.names);
                    }
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// Its node test lets uirgpa decide only while uirgoz holds; otherwise, and after a mismatch,
    /// it returns a constant.
    /// </summary>
    internal sealed class fkgmal : fkgmak
    {
        public fkgmal(fkgmaa path)
            : base(path)
        {
        }

        public override bool ygpvll(fkgmav node)
        {
            if (this.krkoax())
            {
                throw new InvalidOperationException(fkglzs.guebbu);
            }
            if (this.fqamki.sbbqgv)
            {
                return fkgozg.fmodpn(1) != 0;
            }
            if (this.uirgoz())
            {
                return this.uirgpa(node.Name);
            }
            return fkgozg.fmodpn(1) != 0;
        }
    }

    /// <summary>
    /// Reverses fkgmal's node test: here uirgpa decides only while uirgoz does not hold.
    /// </summary>
    internal sealed class fkgmam : fkgmak
    {
        public fkgmam(fkgmaa path)
            : base(path)
        {
        }

        /// <summary>
        /// Reports the step due next and whether it sits at the position uirgoz tests. Nothing is
        /// reported after a mismatch or once the index has passed the last step.
        /// </summary>
        public override void ygpvlk(Action<fkgmac, bool> callback)
        {
            if (this.krkoax())
            {
                throw new InvalidOperationException(fkglzs.guebbt);
            }
            if (this.fqamki.sbbqgv)
            {
                return;
            }
            if (this.fqamki.sbbqgw < this.qgoniy.tjiddi.Count)
            {
                callback(this.qgoniy.tjiddi[this.fqamki.sbbqgw], this.uirgoz());
            }
        }

        public override bool ygpvll(fkgmav node)
        {
            if (this.krkoax())
            {
                throw new InvalidOperationException(fkglzs.guebbu);
            }
            if (this.fqamki.sbbqgv)
            {
                return fkgozg.fmodpn(1) != 0;
            }
            if (!this.uirgoz())
            {
                return this.uirgpa(node.Name);
            }
            return fkgozg.fmodpn(1) != 0;
        }
    }
}
