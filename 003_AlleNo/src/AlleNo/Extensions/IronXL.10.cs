/*
 * Collects facts about the host machine and records them as named entries on the shared jsehyz
 * object. Each sealed class derives from gfvfwn, passes a gfvfxy section to the base constructor
 * and does its work in an override of xihogx. One class reads total physical memory from the
 * licensing system-information service and sums memory counters across all running processes. The
 * others hand arrays of names to the inherited almsve and store the returned sections through
 * jsehyz.paqxeu; one of them first rewrites and merges entries in the section. Every key is built
 * with gfvgif.fmuscf from a cnjjig and cnjjhw pair.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Babel.Licensing;
using scpmow;
using ssx7p9;
using uywutr;

namespace AlleNo.Extensions
{
    internal sealed class gfvfwt : gfvfwn
    {
        public gfvfwt(gfvfxy section) : base(section)
        {
        }

        public override void xihogx()
        {
            // The service is fetched through LicenseServices.Current, and the as cast yields null
            // when it is missing or of another type; the method then returns without recording
            // anything, including the process totals below.
            ISystemInformation systemInformation = LicenseServices.Current.GetService(typeof(ISystemInformation)) as ISystemInformation;
            if (systemInformation == null)
            {
                return;
            }
            // Total physical memory is recorded first, on its own, before any process is read.
            jsehyz.paqxev(gfvgif.fmuscf(gfviil.cnjjig("", 58723), gfviii.cnjjhw(844)), systemInformation.TotalPhysicalMemory);
            // Four running totals. The Process *64 properties report bytes, so each sum is a byte
            // count across all processes.
            long workingSet = 0L;
            long privateMemory = 0L;
            long pagedMemory = 0L;
            long pagedSystemMemory = 0L;
            // GetProcesses returns a snapshot. A process that exits, or whose counters cannot be
            // read, throws when one of its properties is read inside the loop.
            Process[] processes = Process.GetProcesses();
            for (int index = 0; index < processes.Length; index++)
            {
                Process process = processes[index];
                // The empty catch skips only the rest of one process. Counters already added in
                // that iteration stay in the totals: if WorkingSet64 succeeds and
                // PrivateMemorySize64 throws, that process counts toward the working set alone.
                try
                {
                    workingSet += process.WorkingSet64;
                    privateMemory += process.PrivateMemorySize64;
                    pagedMemory += process.PagedMemorySize64;
                    pagedSystemMemory += process.PagedSystemMemorySize64;
                }
                catch
                {
                }
            }
            jsehyz.paqxev(gfvgif.fmuscf(gfviil.cnjjig("", 63518), gfviii.cnjjhw(479)), workingSet);
            jsehyz.paqxev(gfvgif.fmuscf(gfviil.cnjjig("", 62851), gfviii.cnjjhw(845)), pagedMemory);
            jsehyz.paqxev(gfvgif.fmuscf(gfviil.cnjjig("", 59883), gfviii.cnjjhw(846)), pagedSystemMemory);
            jsehyz.paqxev(gfvgif.fmuscf(gfviil.cnjjig("", 63267), gfviii.cnjjhw(847)), privateMemory);
        }
    }

    internal sealed class gfvfwu : gfvfwn
    {
        public gfvfwu(gfvfxy section) : base(section)
        {
        }

        public override void xihogx()
        {
            // Seven names are passed to almsve with a second key. The list it returns is stored on
            // jsehyz as one entry.
            string[] array = new string[]
            {
                gfvgif.fmuscf(gfviil.cnjjig("", 61907), gfviii.cnjjhw(848)),
                gfvgif.fmuscf(gfviil.cnjjig("", 60093), gfviii.cnjjhw(849)),
                gfvgif.fmuscf(gfviil.cnjjig("", 57849), gfviii.cnjjhw(850)),
                gfvgif.fmuscf(gfviil.cnjjig("", 60463), gfviii.cnjjhw(851)),
                gfvgif.fmuscf(gfviil.cnjjig("", 58385), gfviii.cnjjhw(852)),
                gfvgif.fmuscf(gfviil.cnjjig("", 57788), gfviii.cnjjhw(853)),
                gfvgif.fmuscf(gfviil.cnjjig("", 62148), gfviii.cnjjhw(854))
            };
            jsehyz.paqxeu(gfvgif.fmuscf(gfviil.cnjjig("", 63588), gfviii.cnjjhw(855)), this.almsve(array, gfvgif.fmuscf(gfviil.cnjjig("", 61163), gfviii.cnjjhw(856))));
        }
    }

    internal sealed class gfvfwv : gfvfwn
    {
        public gfvfwv(gfvfxy section) : base(section)
        {
        }

        public override void xihogx()
        {
            string[] array = new string[]
            {
                gfvgif.fmuscf(gfviil.cnjjig("", 58617), gfviii.cnjjhw(857)),
                gfvgif.fmuscf(gfviil.cnjjig("", 60924), gfviii.cnjjhw(858)),
                gfvgif.fmuscf(gfviil.cnjjig("", 60133), gfviii.cnjjhw(859)),
                gfvgif.fmuscf(gfviil.cnjjig("", 63469), gfviii.cnjjhw(860)),
                gfvgif.fmuscf(gfviil.cnjjig("", 61100), gfviii.cnjjhw(861)),
                gfvgif.fmuscf(gfviil.cnjjig("", 60624), gfviii.cnjjhw(862)),
                gfvgif.fmuscf(gfviil.cnjjig("", 61723), gfviii.cnjjhw(863)),
                gfvgif.fmuscf(gfviil.cnjjig("", 63034), gfviii.cnjjhw(864)),
                gfvgif.fmuscf(gfviil.cnjjig("", 63464), gfviii.cnjjhw(865))
            };
            // Only the first returned section is used. An empty list means nothing is rewritten or
            // recorded.
            List<gfvfxy> list = this.almsve(array, gfvgif.fmuscf(gfviil.cnjjig("", 63604), gfviii.cnjjhw(398)));
            if (list.Count > 0)
            {
                gfvfxy section = list[0];
                gfvfxw primary = null;
                gfvfxw secondary = null;
                List<gfvfxw>.Enumerator enumerator = section.atntpt.GetEnumerator();
                try
                {
                    // A single pass rewrites entry keys in place. One exact key is renamed to a
                    // fixed replacement. Keys with a given prefix are handed, without their first
                    // two characters, to gfvfyd.hhcmaw. Two other keys are only remembered. When
                    // several entries match, the last match wins.
                    while (enumerator.MoveNext())
                    {
                        gfvfxw entry = enumerator.Current;
                        if (entry.ttrprv == gfvgif.fmuscf(gfviil.cnjjig("", 58036), gfviii.cnjjhw(866)))
                        {
                            entry.ttrprv = gfvgif.fmuscf(gfviil.cnjjig("", 59142), gfviii.cnjjhw(867));
                        }
                        else if (entry.ttrprv.StartsWith(gfvgif.fmuscf(gfviil.cnjjig("", 58840), gfviii.cnjjhw(868))))
                        {
                            entry.ttrprv = gfvfyd.hhcmaw(entry.ttrprv.Substring(2));
                        }
                        else if (entry.ttrprv == gfvgif.fmuscf(gfviil.cnjjig("", 58911), gfviii.cnjjhw(869)))
                        {
                            primary = entry;
                        }
                        else if (entry.ttrprv == gfvgif.fmuscf(gfviil.cnjjig("", 61139), gfviii.cnjjhw(870)))
                        {
                            secondary = entry;
                        }
                    }
                }
                finally
                {
                    // The List enumerator is a struct, so it is disposed explicitly in finally, as
                    // foreach would do.
                    enumerator.Dispose();
                }
                // Merge step. The primary value is converted to a string and the primary key is
                // renamed. If a secondary exists, its value is appended after a fixed separator:
                // values A and B become A, separator, B in primary.ttrprw.
                if (primary != null)
                {
                    string value = Convert.ToString(primary.ttrprw);
                    primary.ttrprv = gfvgif.fmuscf(gfviil.cnjjig("", 61217), gfviii.cnjjhw(871));
                    if (secondary != null)
                    {
                        value = value + gfvgif.fmuscf(gfviil.cnjjig("", 57921), gfviii.cnjjhw(872)) + Convert.ToString(secondary.ttrprw);
                    }
                    primary.ttrprw = value;
                }
                // The secondary entry is removed only after the enumeration has ended. Removing it
                // inside the loop would invalidate the List enumerator and throw
                // InvalidOperationException on the next MoveNext. It is removed even when no
                // primary was found.
                if (secondary != null)
                {
                    section.atntpt.Remove(secondary);
                }
                // The operating system bitness flag is added to the section before the section is
                // handed to jsehyz, so it is stored along with the rewritten entries.
                section.paqxev(gfvgif.fmuscf(gfviil.cnjjig("", 61858), gfviii.cnjjhw(873)), Environment.Is64BitOperatingSystem);
                jsehyz.paqxeu(gfvgif.fmuscf(gfviil.cnjjig("", 57599), gfviii.cnjjhw(874)), section);
            }
        }
    }

    internal sealed class gfvfww : gfvfwn
    {
        public gfvfww(gfvfxy section) : base(section)
        {
        }

        public override void xihogx()
        {
            // Ten names go to almsve, and the resulting list is stored on jsehyz under its own
            // key.
            string[] array = new string[]
            {
                gfvgif.fmuscf(gfviil.cnjjig("", 59540), gfviii.cnjjhw(875)),
                gfvgif.fmuscf(gfviil.cnjjig("", 61674), gfviii.cnjjhw(876)),
                gfvgif.fmuscf(gfviil.cnjjig("", 58040), gfviii.cnjjhw(877)),
                gfvgif.fmuscf(gfviil.cnjjig("", 58754), gfviii.cnjjhw(878)),
                gfvgif.fmuscf(gfviil.cnjjig("", 57803), gfviii.cnjjhw(879)),
                gfvgif.fmuscf(gfviil.cnjjig("", 63045), gfviii.cnjjhw(880)),
                gfvgif.fmuscf(gfviil.cnjjig("", 58584), gfviii.cnjjhw(881)),
                gfvgif.fmuscf(gfviil.cnjjig("", 57638), gfviii.cnjjhw(882)),
                gfvgif.fmuscf(gfviil.cnjjig("", 62292), gfviii.cnjjhw(685)),
                gfvgif.fmuscf(gfviil.cnjjig("", 61744), gfviii.cnjjhw(678))
            };
            jsehyz.paqxeu(gfvgif.fmuscf(gfviil.cnjjig("", 58382), gfviii.cnjjhw(883)), this.almsve(array, gfvgif.fmuscf(gfviil.cnjjig("", 57494), gfviii.cnjjhw(884))));
        }

        /// <summary>
        /// Subtracts an offset, computed from cnjjhw results, from value and switches on the
        /// difference. Each of the eleven listed differences returns its own value computed from
        /// cnjjhw results. Any other difference, including a negative one, falls to the default
        /// expression.
        /// </summary>
        internal static int mnfmxg(int value)
        {
            switch (value - (~(gfviii.cnjjhw(885) - gfviii.cnjjhw(886)) + gfviii.cnjjhw(887) - gfviii.cnjjhw(888)))
            {
            case 1:
                return ~(-gfviii.cnjjhw(889) - gfviii.cnjjhw(890) + gfviii.cnjjhw(891));
            case 12:
                return (gfviii.cnjjhw(892) ^ gfviii.cnjjhw(893)) - gfviii.cnjjhw(894);
            case 9:
                return -(gfviii.cnjjhw(895) + gfviii.cnjjhw(896) ^ gfviii.cnjjhw(897)) + gfviii.cnjjhw(898) ^ gfviii.cnjjhw(899);
            case 13:
                return gfviii.cnjjhw(900) + gfviii.cnjjhw(901);
            case 7:
                return -(gfviii.cnjjhw(902) - gfviii.cnjjhw(903));
            case 10:
                return -~gfviii.cnjjhw(9);
            case 0:
                return -gfviii.cnjjhw(93);
            case 2:
                return ~gfviii.cnjjhw(904) + gfviii.cnjjhw(905);
            case 5:
                return ~(gfviii.cnjjhw(906) - gfviii.cnjjhw(907) ^ gfviii.cnjjhw(908));
            case 3:
                return ~(~gfviii.cnjjhw(909) ^ gfviii.cnjjhw(910)) ^ gfviii.cnjjhw(911);
            case 18:
                return ~(gfviii.cnjjhw(912) >> gfviii.cnjjhw(5)) - gfviii.cnjjhw(913);
            default:
                return (gfviii.cnjjhw(914) ^ gfviii.cnjjhw(915)) + gfviii.cnjjhw(916);
            }
        }
    }
}
