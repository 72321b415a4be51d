/*
 * Filter hands back the input unchanged when no type is given; otherwise it wraps the input in a
 * lazy sequence. The constructor parses the type's assembly-qualified name once. Each enumeration
 * then tests every item's uxnojn entries against that parsed name through Matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    /// <summary>
    /// Filters a sequence of items down to those whose declared type names match a given type.
    /// </summary>
    internal sealed class TypeFilteredEnumerable : IEnumerable<yexmwv>
    {
        private IEnumerable source;
        private yexnba typeName;

        public static IEnumerable<yexmwv> Filter(IEnumerable<yexmwv> items, Type type)
        {
            // A null type turns filtering off, so the original sequence is returned rather than
            // wrapped.
            if (type == null)
            {
                return items;
            }
            return new TypeFilteredEnumerable(items, type);
        }

        private TypeFilteredEnumerable(IEnumerable items, Type type)
        {
            if (items == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(116875), yexryu.qobowp(1909)));
            }
            source = items;
            typeName = yexnbb.rreehr(type.AssemblyQualifiedName).iiekfd;
        }

        public IEnumerator<yexmwv> GetEnumerator()
        {
            foreach (yexmwv item in source)
            {
                // Items with a null or empty uxnojn pass unconditionally; items that list entries
                // must have at least one entry that matches.
                if (item.uxnojn != null && item.uxnojn.Count != 0 && !Matches(item))
                {
                    continue;
                }
                yield return item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private bool Matches(yexmwv item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(116882), yexryu.qobowp(1910)));
            }
            foreach (string entry in item.uxnojn)
            {
                yexnba candidate = yexnba.vaicej(entry);
                // A name matches by case-insensitive equality; failing that, when yexnbk.zit
                // accepts the entry's name, that name is tried as a yexnbk pattern against the
                // target's.
                if (!string.Equals(typeName.cujkpn, candidate.cujkpn, StringComparison.OrdinalIgnoreCase))
                {
                    if (!yexnbk.zit(candidate.cujkpn))
                    {
                        continue;
                    }
                    if (!new yexnbk(candidate.cujkpn).IsMatch(typeName.cujkpn))
                    {
                        continue;
                    }
                }
                // An entry that sets cujkpq needs the target to have one equal to it, ignoring
                // case; an entry without cujkpq accepts any.
                if (candidate.cujkpq != null)
                {
                    if (typeName.cujkpq == null)
                    {
                        continue;
                    }
                    if (!candidate.cujkpq.Equals(typeName.cujkpq, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                }
                if (candidate.cujkpp != null)
                {
                    if (typeName.cujkpp == null)
                    {
                        continue;
                    }
                    yexnbg versionRange;
                    // An entry whose cujkpp fails to parse is skipped, and the target's cujkpp
                    // must satisfy the parsed range.
                    if (!yexnbg.xghyqb(candidate.cujkpp, out versionRange))
                    {
                        continue;
                    }
                    if (!versionRange.xghyqb(typeName.cujkpp))
                    {
                        continue;
                    }
                }
                // The first entry passing every check decides the match; a failing entry only
                // moves on to the next.
                return true;
            }
            return false;
        }
    }
}
