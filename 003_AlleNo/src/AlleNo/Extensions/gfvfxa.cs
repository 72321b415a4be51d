/*
 * Keeps a thread-safe record per license id, holding either a license or the error from obtaining
 * it, and tallies the field, feature and restriction reports made against each license. scpqgm or
 * scpqgn must create an entry first, because Update, which dispatches observer notifications by
 * sender type, drops any report whose id has no entry. All dictionary access runs under one lock,
 * and uijhqw hands out a snapshot. scpqgl turns text into a base64 string through gfvfyx.
 */
using Babel.Licensing;
using Org.BouncyCastle.Crypto.Digests;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using NPOI.HSSF.Record.Chart;
using NPOI.HSSF.Record.PivotTable;
using IronXL.Xml.Spreadsheet;
using Org.BouncyCastle.Crypto.Engines;

namespace AlleNo.Extensions
{
    sealed class gfvfxa : gfvfwz, IObjectListener
    {
        /// <summary>
        /// Guards entries and every per-entry counter map.
        /// </summary>
        object syncRoot;
        Dictionary<string, gfvfxd> entries;

        public IEnumerable<gfvfxd> uijhqw
        {
            get
            {
                lock (syncRoot)
                {
                    // Copies the values under the lock, so callers can enumerate the result while
                    // other threads keep registering entries.
                    return new ReadOnlyCollection<gfvfxd>(new List<gfvfxd>(entries.Values));
                }
            }
        }
        public gfvfxa()
        {
            this.syncRoot = new object();
            this.entries = new Dictionary<string, gfvfxd>();
        }
        /// <summary>
        /// A null license is ignored, and an id that is already present keeps its first entry,
        /// whether that entry holds a license or an error.
        /// </summary>
        public void scpqgm(string licenseId, ILicense license)
        {
            if (license == null)
            {
                return;
            }

            lock (this.syncRoot)
            {
                if (this.entries.ContainsKey(licenseId)) return;

                gfvfxd entry = new gfvfxd();
                entry.vbedjf = license;
                this.entries.Add(licenseId, entry);
            }
        }
        /// <summary>
        /// Mirrors scpqgm: the error is stored only when it is non-null and the id is new.
        /// </summary>
        public void scpqgn(string licenseId, Exception error)
        {
            if (error == null)
            {
                return;
            }

            lock (this.syncRoot)
            {
                if (this.entries.ContainsKey(licenseId)) return;

                gfvfxd entry = new gfvfxd();
                entry.vbedjg = error;
                this.entries.Add(licenseId, entry);
            }
        }
        public void Update(IObservableObject sender, params object[] args)
        {
            // Only five-element notifications count; elements 2 and 3 are not read here.
            if (args.Length != 5)
            {
                return;
            }

            string name = (string)args[0];
            string value = (string)args[1];
            string licenseId = (string)args[4];

            // Each sender type routes to its own counter map; senders of any other type are
            // ignored.
            if (sender is Field)
            {
                TrackField(licenseId, name, value);
                return;
            }
            if (sender is Feature)
            {
                TrackFeature(licenseId, name, value);
                return;
            }
            if (sender is Restriction)
            {
                TrackRestriction(licenseId, name, value);
            }
        }
        void TrackField(string licenseId, string name, string value)
        {
            lock (this.syncRoot)
            {
                // FindEntry takes no lock itself, so it is only called while syncRoot is held.
                gfvfxd entry = FindEntry(licenseId);
                if (entry == null)
                {
                    return;
                }

                // Counters are keyed on the name and value pair, and cyntsc runs once per report,
                // including the report that creates the counter.
                gfvfxc key = new gfvfxc(name, value);
                gfvfxb usage;
                if (!entry.vbedji.TryGetValue(key, out usage))
                {
                    usage = new gfvfxb(key.rqxade, key.rqxadf);
                    entry.vbedji.Add(key, usage);
                }
                usage.cyntsc();
            }
        }
        void TrackFeature(string licenseId, string name, string value)
        {
            lock (this.syncRoot)
            {
                gfvfxd entry = FindEntry(licenseId);
                if (entry == null)
                {
                    return;
                }

                gfvfxc key = new gfvfxc(name, value);
                gfvfxb usage;
                // Same pattern as TrackField, but it writes into vbedjh.
                if (!entry.vbedjh.TryGetValue(key, out usage))
                {
                    usage = new gfvfxb(key.rqxade, key.rqxadf);
                    entry.vbedjh.Add(key, usage);
                }
                usage.cyntsc();
            }
        }
        void TrackRestriction(string licenseId, string name, string value)
        {
            lock (this.syncRoot)
            {
                gfvfxd entry = FindEntry(licenseId);
                if (entry == null)
                {
                    return;
                }

                gfvfxc key = new gfvfxc(name, value);
                gfvfxb usage;
                // Same pattern again, writing into vbedjj.
                if (!entry.vbedjj.TryGetValue(key, out usage))
                {
                    usage = new gfvfxb(key.rqxade, key.rqxadf);
                    entry.vbedjj.Add(key, usage);
                }
                usage.cyntsc();
            }
        }
        gfvfxd FindEntry(string licenseId)
        {
            // Dictionary.TryGetValue throws on a null key, so a null id is turned into "no entry"
            // instead.
            if (licenseId == null)
            {
                return null;
            }

            gfvfxd entry;
            if (this.entries.TryGetValue(licenseId, out entry))
            {
                return entry;
            }
            return null;
        }
        public string scpqgl(string text)
        {
            // Null or empty input returns an empty string without touching the digest.
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            gfvfyx digest = new gfvfyx(0);
            // The whole UTF-8 encoding is passed from offset 0; for example, "é" contributes two
            // bytes.
            digest.rsnjlg(Encoding.UTF8.GetBytes(text), 0, Encoding.UTF8.GetByteCount(text));
            return Convert.ToBase64String(digest.bjkphi);
        }
    }
}
