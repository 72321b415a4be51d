/*
 * Reads a root record, a properties record, an optional hkocgs section and a run of hkocgz
 * entries, then consumes one closing record; dwrakm exposes the root record.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class hkocgt : hkocgx
    {
        private hkocct rootRecord;
        private hkocez propertiesRecord;
        private hkocgs section;
        public hkocct dwrakm { get { return rootRecord; } }
        private List<hkocgz> entries = new List<hkocgz>();
        public hkocgt(hkocid reader, hkocgx parent)
            : base(hkocxb.eudxrw("", 57558), parent)
        {
            rootRecord = (hkocct)reader.enxmrr();
            propertiesRecord = (hkocez)reader.enxmrr();
            if (hkocwy.eudxrm(3503) != reader.enxmrv())
            {
                try
                {
                    section = new hkocgs(reader, this);
                }
                catch
                {
                    // If building the section throws, including hkocgs's InvalidOperationException
                    // for an unknown code, section is left null and reading goes on with the
                    // entries.
                    section = null;
                }
            }
            while (hkocwy.eudxrm(3503) == reader.enxmrv())
                entries.Add(new hkocgz(reader, this));
            reader.enxmrr();
        }
    }
}
