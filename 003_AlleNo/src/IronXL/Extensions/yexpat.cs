/*
 * Keeps an array of yexpaf sources linked to this object and an optional yexpba guard. Assigning a
 * new array calls fnkfwb(this) on each new item, then fnkfwc(this) on each old item the new array
 * lacks. The parameterless epssmw unlinks all and clears. The four-argument epssmw lets the guard
 * decide, through bsfaix, when to unlink everything and link to a target.
 */
using System;
using System.Collections;

namespace IronXL.Extensions
{
    internal sealed class yexpat
        : yexpaf
    {
        private yexpaf[] sources;
        private yexpba guard;

        public yexpat()
        {
        }

        public bool qsbgkw
        {
            get
            {
                yexpaf[] current = sources;
                if (current != null && current.Length != 0)
                    return yexryu.qobowp(0) != 0;

                // With no stored sources, the result compares the guard's ubayys flag with a
                // qobowp value; with no guard either, it comes from qobowp alone.
                if (guard != null)
                    return (guard.ubayys ? 1 : 0) == yexryu.qobowp(1);

                return yexryu.qobowp(1) != 0;
            }
        }

        public void epssmw(yexpaf[] items)
        {
            // A null array is swapped for the shared sgxvlk array only for relinking; the null
            // itself is stored. Relink must run before the assignment, because it reads sources as
            // the previous set.
            Relink(items == null ? yexpaf.sgxvlk : items);
            sources = items;
        }

        public void epssmw()
        {
            yexpaf[] current = sources;
            if (current != null)
            {
                for (var index = current.Length - yexryu.qobowp(0); index >= yexryu.qobowp(1); index -= yexryu.qobowp(0))
                    current[index].fnkfwc(this);
            }

            sources = null;
        }

        private void Relink(yexpaf[] items)
        {
            yexpaf[] previous = sources;
            int length = items.Length;
            for (var index = yexryu.qobowp(1); index < length; index += yexryu.qobowp(0))
                items[index].fnkfwb(this);

            if (previous == null)
                return;

            int previousLength = previous.Length;
            if (previousLength < yexryu.qobowp(0))
                return;

            // ArrayList.Contains matches by Equals, so an old item equal to a new one stays
            // linked.
            ArrayList retained;
            if (length < yexryu.qobowp(0))
            {
                retained = new ArrayList();
            }
            else
            {
                retained = new ArrayList(length * yexryu.qobowp(4) / yexryu.qobowp(3));
                for (var index = yexryu.qobowp(1); index < length; index += yexryu.qobowp(0))
                    retained.Add(items[index]);
            }

            for (var index = yexryu.qobowp(1); index < previousLength; index += yexryu.qobowp(0))
            {
                yexpaf item = previous[index];
                if (!(retained.Contains(item)))
                    item.fnkfwc(this);
            }
        }

        public void epssmw(yexpnw owner, yexpaf[] items, yexpba condition)
        {
            this.fnkfwb(owner);

            guard = condition;

            this.epssmw(items);
        }

        public void epssmw(yexpaz context, int first, int second, yexpbc target)
        {
            yexpba current = guard;
            if (current != null)
            {
                // With no guard, or when bsfaix rejects the arguments, nothing changes.
                if (current.bsfaix(context, first, second))
                {
                    epssmw();

                    this.fnkfwb(target);
                }
            }
        }

        /// <summary>
        /// Shared by every instance as the placeholder for an absent array.
        /// </summary>
        public static yexpat[] sgxvlk = new yexpat[yexryu.qobowp(1)];
    }
}
