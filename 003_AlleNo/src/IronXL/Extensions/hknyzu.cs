/*
 * Filters a sequence of hknzas items against the assembly identity of a target Type. hqifti is the
 * entry point: it either returns the input unchanged or wraps it in this class. The wrapper parses
 * the target's assembly-qualified name once, in the constructor, and keeps it in targetAssembly.
 * Each enumeration then lets through items that list no references, and items whose reference
 * strings are accepted by MatchesTarget. MatchesTarget compares each reference's name, culture and
 * version range with targetAssembly.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace IronXL.Extensions
{
    /// <summary>
    /// Filtering is lazy: nothing is tested until the sequence is enumerated, and each new
    /// enumeration walks source and re-runs every check.
    /// </summary>
    internal sealed class hknyzu : IEnumerable<hknzas>
    {
        /// <summary>
        /// Held as a non-generic IEnumerable, so each element is cast to hknzas as it is
        /// enumerated.
        /// </summary>
        private IEnumerable source;
        /// <summary>
        /// Parsed identity of the target type's assembly; it is computed once and compared against
        /// every reference of every item.
        /// </summary>
        private hknzbb targetAssembly;
        /// <summary>
        /// Whether targetType is null sets the flag that decides, through values from
        /// hkocwy.eudxrm, between handing back items as-is and wrapping them.
        /// </summary>
        public static IEnumerable<hknzas> hqifti(IEnumerable<hknzas> items, Type targetType)
        {
            int typeFlag;
            if (targetType == null)
            {
                typeFlag = 0;
            }
            else
            {
                typeFlag = 1;
            }
            if (((typeFlag != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0 ? 0 : 1) == 0)
            {
                return items;
            }
            return new hknyzu(items, targetType);
        }

        /// <summary>
        /// Private, so instances only come from hqifti.
        /// </summary>
        private hknyzu(IEnumerable items, Type targetType)
        {
            int sourceFlag;
            if (items != null)
            {
                sourceFlag = 0;
            }
            else
            {
                sourceFlag = 1;
            }
            // The null check on items sets a flag that is mapped through hkocwy.eudxrm to decide
            // whether ArgumentNullException is thrown.
            if (((sourceFlag != 0 ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0 ? 0 : 1) == 0)
            {
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("Ͻͮ\u0383Ά˱\u0379ͳˬ˹˴ͱͺΈͳΌ", 58236), hkocwy.eudxrm(1268)));
            }
            source = items;
            // targetType is dereferenced here, so a null targetType fails at this point rather
            // than during enumeration.
            targetAssembly = hknyyy.kbwctl(targetType.AssemblyQualifiedName).cteqyv;
        }

        public IEnumerator<hknzas> GetEnumerator()
        {
            // The foreach casts every element of the untyped source, so an element that is not an
            // hknzas throws InvalidCastException while enumerating.
            foreach (hknzas item in source)
            {
                // Short-circuit order matters: items with a null or empty xdhnyb list are yielded
                // without MatchesTarget ever being called.
                if (item.xdhnyb == null || item.xdhnyb.Count == 0 || MatchesTarget(item))
                {
                    yield return item;
                }
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private bool MatchesTarget(hknzas item)
        {
            int itemFlag;
            if (item != null)
            {
                itemFlag = 0;
            }
            else
            {
                itemFlag = 1;
            }
            if (((itemFlag != 0 ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0 ? 0 : 1) == 0)
            {
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("Ͼ΅ͺͫΧμ\u0380ΰΎΫΧήαΰϋΩΰ", 62603), hkocwy.eudxrm(1269)));
            }
            // The using block disposes the reference enumerator even when a match returns from
            // inside the loop.
            using (IEnumerator<string> references = item.xdhnyb.GetEnumerator())
            {
                while (references.MoveNext())
                {
                    // Each reference string is parsed separately; its tacdms, tacdmv and tacdmu
                    // parts are compared in that order, and any failing check moves on to the next
                    // reference.
                    hknzbb reference = hknzbb.yulvsg(references.Current);
                    int nameFlag;
                    // The comparison mode is read from hkocwy.eudxrm(2) and cast to
                    // StringComparison; the culture comparison below uses the same mode.
                    if (string.Equals(targetAssembly.tacdms, reference.tacdms, (StringComparison)hkocwy.eudxrm(2)))
                    {
                        nameFlag = 0;
                    }
                    else
                    {
                        nameFlag = 1;
                    }
                    if (((nameFlag != 0 ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0 ? 0 : 1) == 0)
                    {
                        int patternFlag;
                        // When the names differ, hknyzn.ogshjz on the reference name decides
                        // whether a pattern match is tried at all, or the reference is skipped.
                        if (hknyzn.ogshjz(reference.tacdms))
                        {
                            patternFlag = 0;
                        }
                        else
                        {
                            patternFlag = 1;
                        }
                        if (((patternFlag != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0 ? 0 : 1) != 0)
                        {
                            continue;
                        }
                        int matchFlag;
                        // A fresh hknyzn is built from the reference name on each pass, for each
                        // reference of each item, and is matched against the target's name.
                        if (new hknyzn(reference.tacdms).IsMatch(targetAssembly.tacdms))
                        {
                            matchFlag = 0;
                        }
                        else
                        {
                            matchFlag = 1;
                        }
                        if (((matchFlag != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0 ? 0 : 1) != 0)
                        {
                            continue;
                        }
                    }
                    int cultureFlag;
                    // The culture check only applies when the reference specifies a culture;
                    // otherwise control goes straight to the version check.
                    if (reference.tacdmv != null)
                    {
                        cultureFlag = 0;
                    }
                    else
                    {
                        cultureFlag = 1;
                    }
                    if (((cultureFlag != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0 ? 0 : 1) == 0)
                    {
                        int targetCultureFlag;
                        // A reference that names a culture is tested against a target with no
                        // culture through this flag before any string comparison, which also keeps
                        // Equals from being handed a null.
                        if (targetAssembly.tacdmv != null)
                        {
                            targetCultureFlag = 0;
                        }
                        else
                        {
                            targetCultureFlag = 1;
                        }
                        if (((targetCultureFlag != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0 ? 0 : 1) != 0)
                        {
                            continue;
                        }
                        int cultureMatchFlag;
                        if (reference.tacdmv.Equals(targetAssembly.tacdmv, (StringComparison)hkocwy.eudxrm(2)))
                        {
                            cultureMatchFlag = 0;
                        }
                        else
                        {
                            cultureMatchFlag = 1;
                        }
                        if (((cultureMatchFlag != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0 ? 0 : 1) != 0)
                        {
                            continue;
                        }
                    }
                    int versionFlag;
                    // The version check likewise applies only when the reference carries a tacdmu
                    // value.
                    if (reference.tacdmu != null)
                    {
                        versionFlag = 0;
                    }
                    else
                    {
                        versionFlag = 1;
                    }
                    if (((versionFlag != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0 ? 0 : 1) == 0)
                    {
                        int targetVersionFlag;
                        if (targetAssembly.tacdmu != null)
                        {
                            targetVersionFlag = 0;
                        }
                        else
                        {
                            targetVersionFlag = 1;
                        }
                        if (((targetVersionFlag != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0 ? 0 : 1) != 0)
                        {
                            continue;
                        }
                        int parseFlag;
                        // The reference's version text is parsed into a range with a try-pattern;
                        // text that does not parse leads, through the flag, to the next reference.
                        if (hknzbd.jmxncj(reference.tacdmu, out hknzbd versionRange))
                        {
                            parseFlag = 0;
                        }
                        else
                        {
                            parseFlag = 1;
                        }
                        if (((parseFlag != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0 ? 0 : 1) != 0)
                        {
                            continue;
                        }
                        int versionMatchFlag;
                        // The parsed range is asked whether it contains the target's version.
                        if (versionRange.jmxnck(targetAssembly.tacdmu))
                        {
                            versionMatchFlag = 0;
                        }
                        else
                        {
                            versionMatchFlag = 1;
                        }
                        if (((versionMatchFlag != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0 ? 0 : 1) != 0)
                        {
                            continue;
                        }
                    }
                    // The first reference that gets through every check ends the search, with a
                    // result taken from hkocwy.eudxrm(0).
                    return hkocwy.eudxrm(0) != 0;
                }
            }
            // Reached only after every reference has been skipped by one of the checks above.
            return hkocwy.eudxrm(1) != 0;
        }
    }
}
