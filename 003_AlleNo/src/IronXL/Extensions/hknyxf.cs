/*
 * Turns the sheets of an hknyxq looked up by type into nested hknyzh records under a "Sheets"
 * entry. wvylod registers the list first and then fills it through AddSheets, which gives each
 * sheet to FillSheet. FillSheet copies the sheet's scalar fields and builds child records for
 * states, dimension, data, XML mappings, comments and hyperlinks. For mappings, comments and
 * links, the item's hknyyf parts get wjfklp before reading and wjfklq after, and settings decide
 * whether AddMatches attaches matching entries.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class hknyxf : hknyxa
    {
        private hknyxx settings;
        private hknyxq source;

        public hknyxf(hknyzh output, hknyxx options) : base(output) => settings = options;

        /// <summary>
        /// If no hknyxq is found, the method returns and writes nothing, not even an empty "Sheets"
        /// entry.
        /// </summary>
        public override void wvylod()
        {
            hknyxq packageInfo = (hknyxq)hknywi.kytmnu.yewtlx(typeof(hknyxq));
            if (packageInfo == null)
            {
                return;
            }
            source = packageInfo;
            List<hknyzh> list = new List<hknyzh>();
            // The list is added under "Sheets" while still empty and is filled by AddSheets
            // afterward.
            sxtvau.hbbsqp("Sheets", list);
            AddSheets(list);
        }

        /// <summary>
        /// An exception from one sheet goes to opmiyp and leaves that sheet out, and the loop goes
        /// on with the next sheet. A sheet whose chbmhi is null is still added, as an empty record.
        /// </summary>
        private void AddSheets(List<hknyzh> sheets)
        {
            foreach (hknyxv sheetInfo in source.vsithl)
            {
                hknyzh sheet = new hknyzh();
                // Anything that throws inside FillSheet, including a single mapping, comment or
                // link, drops the whole sheet.
                try
                {
                    FillSheet(sheet, sheetInfo);
                    sheets.Add(sheet);
                }
                catch (Exception ex)
                {
                    opmiyp(ex);
                }
            }
        }

        private void FillSheet(hknyzh sheet, hknyxv info)
        {
            if (info.chbmhi == null)
            {
                return;
            }
            hknzas sheetInfo = info.chbmhi;
            sheet.hbbsqn("Name", (object)sheetInfo.xdhnxw);
            sheet.hbbsqr("Ref", sheetInfo.xdhnxu);
            sheet.hbbsqr("R2Id", sheetInfo.xdhnxv);
            sheet.hbbsqn("Value", (object)sheetInfo.xdhnxx);

            ICollection<string> states = sheetInfo.xdhnyb;
            // SheetStates is written only when there is at least one state, so an empty collection
            // and a null one look the same in the output.
            if (states != null && states.Count != 0)
            {
                hknyzg stateList = new hknyzg();
                foreach (string item in states)
                {
                    stateList.Add(item);
                }
                sheet.hbbsqp("SheetStates", stateList);
            }

            hknzau dimension = sheetInfo.xdhnxz;
            if (dimension != null)
            {
                hknyzh dimensionInfo = new hknyzh();
                dimensionInfo.hbbsqn("Author", dimension.Name);
                dimensionInfo.hbbsqn("Ref", dimension.cgxvdu);
                dimensionInfo.hbbsqn("MergedCellsCount", dimension.cgxvdv);
                dimensionInfo.hbbsqn("Hyperlinks", dimension.cgxvdx);
                sheet.hbbsqp("Dimension", dimensionInfo);
            }

            hknzay data = sheetInfo.xdhnya;
            if (data != null)
            {
                hknyzh dataInfo = new hknyzh();
                dataInfo.hbbsqn("Author", data.Name);
                dataInfo.hbbsqn("Type", data.jsbkwj);
                dataInfo.hbbsqn("Ref", data.jsbkwi);
                sheet.hbbsqp("Data", dataInfo);
            }

            ICollection<hknyyh> mappings = sheetInfo.xdhnyf;
            // Mappings, comments and links each follow the same pattern: one child record per
            // item, wrapped in EnterItems/LeaveItems, and a list that is attached only if it has
            // entries.
            if (mappings.Count != 0)
            {
                List<hknyzh> mappingList = new List<hknyzh>();
                foreach (hknyyh mapping in mappings)
                {
                    hknyzh mappingInfo = new hknyzh();
                    // EnterItems runs before the try, so if it throws partway through, LeaveItems
                    // is not called for the items it had already entered.
                    EnterItems(mapping.ukjdfn);
                    try
                    {
                        mappingInfo.hbbsqn("Ref", mapping.ukjdfo);
                        mappingInfo.hbbsqn("Value", (object)mapping.ukjdfp);
                        mappingInfo.hbbsqp("Author", mapping.Name);
                        if (settings.rsefuw)
                        {
                            // Mapping matches come from chbmhm and comment matches from chbmhk,
                            // and both depend on rsefuw. Link matches come from chbmhl and depend
                            // on rsefux.
                            AddMatches(mappingInfo, mapping.Name, info.chbmhm);
                        }
                    }
                    finally
                    {
                        LeaveItems(mapping.ukjdfn);
                    }
                    mappingList.Add(mappingInfo);
                }
                if (mappingList.Count != 0)
                {
                    sheet.hbbsqp("XmlMappings", mappingList);
                }
            }

            ICollection<hknzam> comments = sheetInfo.xdhnyd;
            if (comments != null && comments.Count != 0)
            {
                List<hknyzh> commentList = new List<hknyzh>();
                foreach (hknzam comment in comments)
                {
                    hknyzh commentInfo = new hknyzh();
                    EnterItems(comment.ukjdfn);
                    try
                    {
                        commentInfo.hbbsqn("Ref", comment.ukjdfo);
                        commentInfo.hbbsqn("Value", (object)comment.ukjdfp);
                        commentInfo.hbbsqp("Author", comment.Name);
                        if (settings.rsefuw)
                        {
                            AddMatches(commentInfo, comment.Name, info.chbmhk);
                        }
                    }
                    finally
                    {
                        LeaveItems(comment.ukjdfn);
                    }
                    commentList.Add(commentInfo);
                }
                if (commentList.Count != 0)
                {
                    sheet.hbbsqp("CellComments", commentList);
                }
            }

            ICollection<hknzan> links = sheetInfo.xdhnye;
            // Hyperlinks are handled last, so this early return skips nothing else.
            if (links == null || links.Count == 0)
            {
                return;
            }
            // The list holds hknyze, so each hknyzh added to it must be assignable to hknyze.
            List<hknyze> linkList = new List<hknyze>();
            foreach (hknzan link in links)
            {
                hknyzh linkInfo = new hknyzh();
                EnterItems(link.ukjdfn);
                try
                {
                    linkInfo.hbbsqn("Ref", link.ukjdfo);
                    linkInfo.hbbsqp("Id", hknyzm.qmceny(link.exmrco, hkocwy.eudxrm(12)));
                    linkInfo.hbbsqp("Author", link.Name);
                    if (settings.rsefux)
                    {
                        AddMatches(linkInfo, link.Name, info.chbmhl);
                    }
                }
                finally
                {
                    LeaveItems(link.ukjdfn);
                }
                linkList.Add(linkInfo);
            }
            if (linkList.Count != 0)
            {
                sheet.hbbsqp("Hyperlinks", linkList);
            }
        }

        /// <summary>
        /// Selects the entries whose key dwxtpl equals name. When settings.rsefuz has values, an
        /// entry's dwxtpm must also be one of them. For example, with name "A", keys (A,x), (B,x),
        /// (A,y) and filter [y], only (A,y) is kept.
        /// </summary>
        private void AddMatches(hknyzh target, string name, IDictionary<hknyxu, hknyxt> entries)
        {
            if (entries.Count == 0)
            {
                return;
            }
            // A null or empty rsefuz means no filter, so every entry with a matching name is kept.
            List<string> filter = new List<string>();
            if (settings.rsefuz != null)
            {
                filter.AddRange(settings.rsefuz);
            }
            List<hknyzh> list2 = new List<hknyzh>();
            foreach (KeyValuePair<hknyxu, hknyxt> pair in entries)
            {
                hknyxu key = pair.Key;
                if (key.dwxtpl != name)
                {
                    continue;
                }
                if (filter.Count != 0 && !filter.Contains(key.dwxtpm))
                {
                    continue;
                }
                hknyzh entry = new hknyzh();
                FillEntry(entry, pair.Value);
                list2.Add(entry);
            }
            // If nothing matched, no key is written to the target at all.
            if (list2.Count != 0)
            {
                target.hbbsqp("F63Zci5e1j3y", list2);
            }
        }

        /// <summary>
        /// Copies the five fields of value into entry, three with hbbsqp and two with hbbsqn.
        /// </summary>
        private void FillEntry(hknyzh entry, hknyxt value)
        {
            entry.hbbsqp("sBMX9klvvrlAO", value.ifvijn);
            entry.hbbsqp("Xnwb3AyJg", (object)value.ifvijo);
            entry.hbbsqp("HJZPeSjCh4ByD", (object)value.ifvijp);
            entry.hbbsqn("JBnO7Z27DbmMe", (object)value.ifvijr);
            entry.hbbsqn("bsJVuM0iE", (object)value.ifvijq);
        }

        /// <summary>
        /// Calls wjfklp only on items that are hknyyf. Other items and null elements are skipped,
        /// because the as cast gives null for them.
        /// </summary>
        private void EnterItems(IEnumerable<hknyvv> items)
        {
            foreach (hknyvv item in items)
            {
                hknyyf tracked = item as hknyyf;
                if (tracked != null)
                {
                    tracked.wjfklp();
                }
            }
        }

        /// <summary>
        /// Must be given the same items as EnterItems so that each wjfklp is matched by a wjfklq.
        /// </summary>
        private void LeaveItems(IEnumerable<hknyvv> items)
        {
            foreach (hknyvv item in items)
            {
                hknyyf tracked = item as hknyyf;
                if (tracked != null)
                {
                    tracked.wjfklq();
                }
            }
        }
    }
}
