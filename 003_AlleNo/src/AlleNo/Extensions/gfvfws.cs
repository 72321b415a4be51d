/*
 * Builds a nested report of every license held by a tracker service found through Babel
 * Licensing's LicenseServices, covering dates, ids, assemblies, licensee, product, restrictions,
 * features and fields. xihogx is the entry point: it fetches the tracker, stores it in a field,
 * registers an empty list with jsehyz.paqxev and then fills that list with one gfvfxy per tracked
 * entry. Each restriction, feature and field is read between paired giiimn and giiimo calls on its
 * gfvfxk listeners. Access records are attached only when the report options ask for them. The two
 * static int methods at the end stand apart and loop through a switch until a seed-dependent
 * return is reached.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions {

    /// <summary>
    /// License Information
    /// </summary>
    internal sealed class gfvfws : gfvfwn {
        /// <summary>
        /// Read throughout reporting. CollectFeaturesAccess gates access data for both restrictions
        /// and features, CollectFieldsAccess gates it for fields, and CollectMembers narrows access
        /// entries by member.
        /// </summary>
        private global::Babel.Licensing.LicenseReportOptions reportOptions;
        
        /// <summary>
        /// Set only in xihogx once the service lookup succeeds. ReportLicenses reads it without a
        /// null check, so it must not run before that assignment.
        /// </summary>
        private gfvfwz licenseTracker;
        
        public gfvfws(gfvfxy report,
global::Babel.Licensing.LicenseReportOptions options) :
                base(report) {
            this.reportOptions = options;
        }
        
        /// <summary>
        /// When no gfvfwz service is registered, the method returns before anything is added, so
        /// the report gets no license list at all rather than an empty one.
        /// </summary>
        public override void xihogx() {
            gfvfwz tracker =
(gfvfwz)global::Babel.Licensing.LicenseServices.Current.GetService(typeof(gfvfwz));
            if ((tracker == null)) {
                return;
            }
            // Stored before ReportLicenses runs, because that method enumerates uijhqw through
            // this field rather than through a parameter.
            this.licenseTracker = tracker;
            List<gfvfxy> licenses = new List<gfvfxy>();
            // The list is handed to jsehyz.paqxev while still empty and is filled only by the next
            // call; both calls receive the same list instance.
            jsehyz.paqxev( gfvgif.fmuscf(gfviil.cnjjig("\\\u0013c7F\'\u0003bLk\u0003e7E0\u0012\'\r|A8J4\u0001>\r{z9\t4I6B1\u0010(W8B{c/\ufffd\ufffd\u001b:'õ×åô™³ñå´Žìë®çØúß®ú",
60105), gfviii.cnjjhw(779)), licenses);
            this.ReportLicenses(licenses);
        }

        
        private void ReportLicenses(List<gfvfxy> licenses) {
            foreach ( gfvfxd entry in this.licenseTracker.uijhqw
) {
                // Each tracker entry gets its own fresh gfvfxy, so a failure on one entry cannot
                // leave values in another's report.
                gfvfxy license = new gfvfxy();
                try {
                    this.ReportLicense(license, entry);
                    // Added only after ReportLicense finishes. If it throws, the partly filled
                    // report is dropped, the exception goes to almsvc and the loop carries on with
                    // the next entry. An entry whose license is null still yields an empty report
                    // here, because ReportLicense simply returns.
                    licenses.Add(license);
                }
                catch (global::System.Exception ex) {
                    almsvc(ex);
                }
            }
        }

        /// <summary>
        /// Fills report from one tracker entry in a fixed order: header values, licensee, product,
        /// restrictions, features and fields. Each nested section is written only when its source
        /// is present and, for collections, non-empty. Exceptions are not caught here; they reach
        /// the loop in ReportLicenses.
        /// </summary>
        private void ReportLicense(gfvfxy report, gfvfxd entry) {
            global::Babel.Licensing.ILicense license = entry.vbedjf;
            if ((license == null)) {
                return;
            }
            global::System.Collections.Generic.ICollection<string> assemblies = license.Assemblies;
            
            // The issue date, id, type and expiry date are written only when Assemblies is not
            // null. With a null collection these four values are omitted, although the later
            // sections still run.
            if ((assemblies != null)) {
                report.paqxet( gfvgif.fmuscf(gfviil.cnjjig("$U#T8<F{Q#G\\."
, 59564), gfviii.cnjjhw(780)), license.IssueDate);
                
                report.paqxex( gfvgif.fmuscf(gfviil.cnjjig("tn9TA*+d", 58899), gfviii.cnjjhw(781)), license.Id);
                
                report.paqxex( gfvgif.fmuscf(gfviil.cnjjig("\u000b\u00070Vt\u0011\'d", 58610), gfviii.cnjjhw(782)), license.Type);
                
                report.paqxet( gfvgif.fmuscf(gfviil.cnjjig("\ts4M&\u0001>I`Y\"",
61178), gfviii.cnjjhw(783)), license.ExpireDate);
                
                // A non-null but empty Assemblies collection writes the four header values but no
                // assembly list.
                if ((assemblies.Count != 0)) {
                    // The names are copied into a new gfvfxx, so the report holds a separate
                    // collection from the license's Assemblies.
                    gfvfxx assemblyList = new gfvfxx();
                    foreach (string assembly in assemblies) {
                        assemblyList.Add(assembly);
                    }
                    report.paqxev( gfvgif.fmuscf(gfviil.cnjjig("@[CJlNz\u001fy6H!O\u001c.W2O!I\r",
61027), gfviii.cnjjhw(784)), assemblyList);
                }
            }
            
            global::Babel.Licensing.Licensee licensee = license.Licensee;
            if ((licensee != null)) {
                // Licensee values go into a nested gfvfxy attached under its own key, not directly
                // onto the license report.
                gfvfxy licenseeReport = new gfvfxy();
                licenseeReport.paqxet( gfvgif.fmuscf(gfviil.cnjjig("#P5A4", 59956), gfviii.cnjjhw(785)), licensee.Name);
                licenseeReport.paqxet( gfvgif.fmuscf(gfviil.cnjjig("tn9TA*+d",
58899), gfviii.cnjjhw(781)), licensee.Id);
                licenseeReport.paqxet( gfvgif.fmuscf(gfviil.cnjjig("^G!a8N0", 61565), gfviii.cnjjhw(786)), licensee.Company);
                licenseeReport.paqxet( gfvgif.fmuscf(gfviil.cnjjig("G[5", 57541), gfviii.cnjjhw(787)), licensee.ContactInfo);
                report.paqxev( gfvgif.fmuscf(gfviil.cnjjig("#P4A6}F:",
59293), gfviii.cnjjhw(788)), licenseeReport);
            }

            global::Babel.Licensing.Product product = license.Product;
            if ((product != null)) {
                // Product name, version and id likewise go into their own nested gfvfxy.
                gfvfxy productReport = new gfvfxy();
                productReport.paqxet( gfvgif.fmuscf(gfviil.cnjjig("#P5A4", 59956), gfviii.cnjjhw(785)), product.Name);
                productReport.paqxet( gfvgif.fmuscf(gfviil.cnjjig("^G!a8l$", 60507), gfviii.cnjjhw(789)), product.Version);
                productReport.paqxet( gfvgif.fmuscf(gfviil.cnjjig("tn9TA*+d",
58899), gfviii.cnjjhw(781)), product.Id);
                report.paqxev( gfvgif.fmuscf(gfviil.cnjjig("#P5@\u0011p#O\u000eI", 62335), gfviii.cnjjhw(790)), productReport);
            }

            global::System.Collections.Generic.ICollection<global::Babel.Licensing.Restriction> restrictions = license.Restrictions;
            
            // Each restriction becomes one nested gfvfxy, and the list is attached only when at
            // least one was built.
            if ((restrictions.Count != 0)) {
                global::System.Collections.Generic.List<gfvfxy> restrictionList = new global::System.Collections.Generic. List<gfvfxy>();
                foreach (global::Babel.Licensing.Restriction
                    restriction in restrictions) {
                    gfvfxy restrictionReport = new gfvfxy();
                    // giiimn is called on each gfvfxk listener before the restriction's values are
                    // read. The finally block makes sure giiimo follows on the same listeners even
                    // if a read or ReportAccess throws; such an exception still leaves this
                    // method.
                    this.SuspendListeners(restriction.Listeners);
                    
                    try {
                        restrictionReport.paqxet( gfvgif.fmuscf(gfviil.cnjjig("tn9TA*+d", 58899), gfviii.cnjjhw(781)), restriction.Id);
                        restrictionReport.paqxev( gfvgif.fmuscf(gfviil.cnjjig("#P5A4", 59956), gfviii.cnjjhw(785)), restriction.Name);
                        restrictionReport.paqxet( gfvgif.fmuscf(gfviil.cnjjig("\ts4M&\u0001>I`Y\"",61178), gfviii.cnjjhw(783)), restriction.ExpireDate);
                        
                        // Restriction access records come from entry.vbedjj and, like features,
                        // are gated by CollectFeaturesAccess rather than a separate option.
                        if (this.reportOptions.CollectFeaturesAccess) {
                            this.ReportAccess(restrictionReport, restriction.Name, entry.vbedjj);
                        }
                    }
                    finally {
                        this.ResumeListeners(restriction.Listeners);
                    }
                    
                    // Added after the finally block, so a restriction whose read threw never
                    // reaches the list; the exception has already propagated.
                    restrictionList.Add(restrictionReport);
                }
                if ((restrictionList.Count != 0)) {
                    report.paqxev( gfvgif.fmuscf(gfviil.cnjjig("\u0011r\u001f>F.lLx{$", 58506), gfviii.cnjjhw(791)), restrictionList);
                }
            }
            
            global::System.Collections.Generic.ICollection<global::Babel.Licensing.Feature> features = license.Features;
            if ((null != features)) {
                if ((features.Count != 0)) {
                    global::System.Collections.Generic.List<gfvfxy> featureList = new global::System.Collections.Generic. List<gfvfxy>();
                    foreach (global::Babel.Licensing.Feature
                        feature in features) {
                        gfvfxy featureReport = new gfvfxy();
                        // Same giiimn/giiimo pairing as for restrictions, with the same guarantee
                        // from the finally block.
                        this.SuspendListeners(feature.Listeners);
                        
                        try {
                            featureReport.paqxet( gfvgif.fmuscf(gfviil.cnjjig("tn9TA*+d", 58899), gfviii.cnjjhw(781)), feature.Id);
                            featureReport.paqxev( gfvgif.fmuscf(gfviil.cnjjig("#P5A4", 59956), gfviii.cnjjhw(785)), feature.Name);
                            featureReport.paqxet( gfvgif.fmuscf(gfviil.cnjjig("\ts4M&\u0001>I`Y\"",61178), gfviii.cnjjhw(783)), feature.ExpireDate);
                            
                            if (this.reportOptions.CollectFeaturesAccess) {
                                // Feature access records come from entry.vbedjh.
                                this.ReportAccess(featureReport, feature.Name, entry.vbedjh);
                            }
                        }
                        finally {
                            this.ResumeListeners(feature.Listeners);
                        }
                        
                        featureList.Add(featureReport);
                    }
                    if ((featureList.Count != 0)) {
                        // As with restrictions, the feature list is attached only when non-empty,
                        // so a license without features adds no key.
                        report.paqxev( gfvgif.fmuscf(gfviil.cnjjig("b{\r J\u000e`Qgib\n", 62983), gfviii.cnjjhw(792)), featureList);
                    }
                }
            }
            
            global::System.Collections.Generic.ICollection<global::Babel.Licensing.Field> fields = license.Fields;
            if ((null != fields)) {
                if ((fields.Count != 0)) {
                    // The list is typed gfvfxv but receives gfvfxy reports, so gfvfxy must be
                    // assignable to gfvfxv.
                    global::System.Collections.Generic.List<gfvfxv> fieldList = new global::System.Collections.Generic. List<gfvfxv>();
                    foreach (global::Babel.Licensing.Field
                        field in fields) {
                        gfvfxy fieldReport = new gfvfxy();
                        this.SuspendListeners(field.Listeners);
                        try {
                            fieldReport.paqxet( gfvgif.fmuscf(gfviil.cnjjig("tn9TA*+d", 58899), gfviii.cnjjhw(781)), field.Id);
                            fieldReport.paqxev( gfvgif.fmuscf(gfviil.cnjjig("#P5A4", 59956), gfviii.cnjjhw(785)), field.Name);
                            // The field's Value is passed through gfvfyd.hhcmav, with a second
                            // argument from gfviii.cnjjhw, before it is stored. The other values
                            // in this method are stored as read.
                            fieldReport.paqxev( gfvgif.fmuscf(gfviil.cnjjig("#S6A._", 60284), gfviii.cnjjhw(793)), gfvfyd.hhcmav(field.Value,
gfviii.cnjjhw(13)));
                            
                            // Field access is gated by CollectFieldsAccess and read from
                            // entry.vbedji.
                            if (this.reportOptions.CollectFieldsAccess) {
                                this.ReportAccess(fieldReport, field.Name, entry.vbedji);
                            }
                        }
                        finally {
                            this.ResumeListeners(field.Listeners);
                        }
                        
                        fieldList.Add(fieldReport);
                    }
                    if ((fieldList.Count != 0)) {
                        report.paqxev( gfvgif.fmuscf(gfviil.cnjjig("9{\u001fx{5`a5\n", 63351),
gfviii.cnjjhw(794)), fieldList);
                    }
                }
            }
        }

        
        /// <summary>
        /// Collects the access records in accesses whose key matches name, optionally narrowed to
        /// the members listed in CollectMembers. Each match becomes a nested gfvfxy, and the list
        /// is attached to report only when at least one record matched.
        /// </summary>
        private void ReportAccess(gfvfxy report, string name, System.Collections.Generic.IDictionary<gfvfxc, gfvfxb> accesses) {
            // An empty dictionary exits before the member list is even built.
            if ((accesses.Count == 0)) {
                return;
            }
            global::System.Collections.Generic.List<string> members = new global::System.Collections.Generic.List<string>();
            // A null or empty CollectMembers leaves members empty, which the loop treats as no
            // member filter.
            if ((reportOptions.CollectMembers != null)) {
                members.AddRange(reportOptions.CollectMembers);
            }
            
            global::System.Collections.Generic.List<gfvfxy> entries = new global::System.Collections.Generic.List<gfvfxy>();
            foreach ( System.Collections.Generic.KeyValuePair<gfvfxc, gfvfxb>
                pair in accesses) {
                gfvfxc key = pair.Key;
                // Keys are matched on rqxade with ordinal, case-sensitive string comparison, so
                // names that differ only by case do not match.
                if ((key.rqxade != name)) {
                    continue;
                }
                
                // Example: with CollectMembers set to ["A"], a key whose rqxade equals name but
                // whose rqxadf is "B" is skipped. With no CollectMembers, the same key would be
                // reported.
                if ((members.Count != 0)) {
                    if ((members.Contains(key.rqxadf) == false)) {
                        continue;
                    }
                }
                
                gfvfxb access = pair.Value;
                gfvfxy entry = new gfvfxy();
                this.ReportAccessEntry(entry, access);
                entries.Add(entry);
            }
            if ((entries.Count != 0)) {
                report.paqxev( gfvgif.fmuscf(gfviil.cnjjig("^H | b5}&K\f/K\v< t", 59057), gfviii.cnjjhw(795)), entries);
            }
        }
        
        /// <summary>
        /// Copies five values from access into entry: lpmpkd, lpmpke and lpmpkf through paqxev, and
        /// lpmpkh and lpmpkg through paqxet.
        /// </summary>
        private void ReportAccessEntry(gfvfxy entry, gfvfxb access) {
            entry.paqxev( gfvgif.fmuscf(gfviil.cnjjig("\tq#Z$", 63115), gfviii.cnjjhw(796)), access.lpmpkd);
            entry.paqxev( gfvgif.fmuscf(gfviil.cnjjig("\tk1Z=[", 57547), gfviii.cnjjhw(797)), access.lpmpke);
            entry.paqxev( gfvgif.fmuscf(gfviil.cnjjig("|{ K\u000b{c6h", 62796), gfviii.cnjjhw(798)), access.lpmpkf);
            entry.paqxet( gfvgif.fmuscf(gfviil.cnjjig("\u0007\\DA", 58683), gfviii.cnjjhw(799)), access.lpmpkh);
            entry.paqxet( gfvgif.fmuscf(gfviil.cnjjig("wx Q", 63690), gfviii.cnjjhw(800)), access.lpmpkg);
        }
        
        /// <summary>
        /// Calls giiimn on every listener that is a gfvfxk and ignores other listener types.
        /// ResumeListeners walks the same sequence with giiimo, so the calls stay paired only if
        /// the Listeners collection is unchanged in between.
        /// </summary>
        private void SuspendListeners(global::System.Collections.Generic.IEnumerable<global::Babel.Licensing.IObjectListener> listeners) {
            foreach ( global::Babel.Licensing.IObjectListener
                listener in listeners) {
                gfvfxk complianceListener = (listener as gfvfxk);
                
                if ((complianceListener == null)) {
                    continue;
                }
                complianceListener.giiimn();
            }
        }
        
        /// <summary>
        /// Counterpart of SuspendListeners. It calls giiimo on the same gfvfxk listeners and skips
        /// the rest.
        /// </summary>
        private void ResumeListeners(global::System.Collections.Generic.IEnumerable<global::Babel.Licensing.IObjectListener> listeners) {
            foreach ( global::Babel.Licensing.IObjectListener
                listener in listeners) {
                gfvfxk complianceListener = (listener as gfvfxk);
                if ((complianceListener == null)) {
                    continue;
                }
                complianceListener.giiimo();
            }
        }

        /// <summary>
        /// Maps seed to an int by looping through a switch on state, with branch and selector
        /// steering the nested switches. Their starting values come from DataItemRecord.ppntgc,
        /// SerToCrtRecord.prxies and gfviii.cnjjhw. Nothing breaks out of while(true), so the
        /// method ends only at a return, and those are reached from selector cases -79, -77 and
        /// -76.
        /// </summary>
        internal static int icacho(int seed) {
            int selector = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(52);
            int branch = 5 ^ gfviii.cnjjhw(155);
            int state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
            while (true) {
                // Each pass XORs state with a gfviii.cnjjhw value before switching, so a stored
                // state selects a case only after that transform.
                state ^= gfviii.cnjjhw(153);
                switch (state + 86) {
                    case 0:
                        switch (branch - 80) {
                            case 0:
                                branch = 6 ^ gfviii.cnjjhw(155);
                                state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
                                break;
                            case 1:
                                selector = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(52);
                                branch = 5 ^ gfviii.cnjjhw(155);
                                state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
                                break;
                            case 2:
                                switch (selector) {
                                    case -79:
                                        // When seed equals this computed value, the method returns
                                        // at once. Otherwise selector, branch and state are reset
                                        // and the loop continues.
                                        if (seed == (-gfviii.cnjjhw(804) ^ gfviii.cnjjhw(805))) {
                                            return gfviii.cnjjhw(816) + gfviii.cnjjhw(817);
                                        }
                                        selector = -32 ^ gfviii.cnjjhw(150);
                                        branch = gfviii.cnjjhw(6);
                                        state = -8;
                                        break;
                                    case -78:
                                        selector = -26 ^ gfviii.cnjjhw(150);
                                        branch = gfviii.cnjjhw(6);
                                        state = -8;
                                        break;
                                    case -77:
                                        // The inner switch subtracts a computed base from seed.
                                        // Offsets 0, 2, 4 and 6 each return their own value;
                                        // offsets 1, 3 and 5 share the result also returned by
                                        // selector case -76. Any other offset resets the state and
                                        // loops again.
                                        switch (seed - (((gfviii.cnjjhw(801) ^ gfviii.cnjjhw(802)) + gfviii.cnjjhw(803)) >> gfviii.cnjjhw(3))) {
                                            case 0:
                                                return gfviii.cnjjhw(812) ^ gfviii.cnjjhw(813);
                                            case 2:
                                                return gfviii.cnjjhw(809) - gfviii.cnjjhw(810) + gfviii.cnjjhw(811);
                                            case 4:
                                                return -~((gfviii.cnjjhw(814) ^ gfviii.cnjjhw(815)) >> gfviii.cnjjhw(3));
                                            case 6:
                                                return ((gfviii.cnjjhw(806) + gfviii.cnjjhw(807)) << gfviii.cnjjhw(0)) + gfviii.cnjjhw(808);
                                            case 1:
                                            case 3:
                                            case 5:
                                                return ~(-gfviii.cnjjhw(818) - gfviii.cnjjhw(819) + gfviii.cnjjhw(820));
                                            default:
                                                selector = gfvgvm.ctkeum(41) ^ gfviii.cnjjhw(150);
                                                branch = gfviii.cnjjhw(6);
                                                state = -8;
                                                break;
                                        }
                                        break;
                                    case -76:
                                        return ~(-gfviii.cnjjhw(818) - gfviii.cnjjhw(819) + gfviii.cnjjhw(820));
                                    default:
                                        branch = 7 ^ gfviii.cnjjhw(155);
                                        state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
                                        break;
                                }
                                break;
                            case 3:
                                selector ^= gfviii.cnjjhw(150);
                                branch = gfviii.cnjjhw(6);
                                state = -8;
                                break;
                            default:
                                state = -2;
                                break;
                        }
                        break;
                    case 1:
                        branch = gfviii.cnjjhw(6);
                        state = -8;
                        break;
                    case 2:
                        state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(27);
                        break;
                    case 3:
                        branch ^= gfviii.cnjjhw(155);
                        state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
                        break;
                    default:
                        state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
                        break;
                }
            }
        }

        /// <summary>
        /// Same loop-and-switch scheme as icacho, seeded from CT_WebPublishItems.enggae,
        /// DataItemRecord.ppntgc and gfviii.cnjjhw. Returns are reached only under branch -75, with
        /// selector -84, -82 or -81.
        /// </summary>
        internal static int icachp(int seed) {
            int selector = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(84);
            int branch = -26 ^ gfviii.cnjjhw(166);
            int state = gfviii.cnjjhw(66);
            while (true) {
                // As in icacho, state is XORed with a gfviii.cnjjhw value on every pass before it
                // picks a case.
                state ^= gfviii.cnjjhw(132);
                switch (state - 85) {
                    case 0:
                        branch = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(46);
                        state = 19;
                        break;
                    case 1:
                        state = gfviii.cnjjhw(78);
                        break;
                    case 2:
                        switch (branch) {
                            case -76:
                                selector = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(84);
                                branch = -26 ^ gfviii.cnjjhw(166);
                                state = gfviii.cnjjhw(66);
                                break;
                            case -75:
                                switch (selector) {
                                    case -84:
                                        if (seed == ((gfviii.cnjjhw(823) ^ gfviii.cnjjhw(824)) >> gfviii.cnjjhw(0))) {
                                            return ((gfviii.cnjjhw(840) >> gfviii.cnjjhw(4)) - gfviii.cnjjhw(841) - gfviii.cnjjhw(842)) ^ gfviii.cnjjhw(843);
                                        }
                                        selector = -29 ^ gfviii.cnjjhw(143);
                                        branch = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(46);
                                        state = 19;
                                        break;
                                    case -83:
                                        selector = -31 ^ gfviii.cnjjhw(143);
                                        branch = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(46);
                                        state = 19;
                                        break;
                                    case -82:
                                        // Offsets 0, 2, 4, 5 and 7 return separate values, while
                                        // 1, 3 and 6 return the same value as selector case -81.
                                        // Any other offset resets selector, branch and state and
                                        // loops.
                                        switch (seed - ((-gfviii.cnjjhw(821) >> gfviii.cnjjhw(0)) + gfviii.cnjjhw(822))) {
                                            case 0:
                                                return (gfviii.cnjjhw(825) + gfviii.cnjjhw(826)) >> gfviii.cnjjhw(3);
                                            case 2:
                                                return (gfviii.cnjjhw(835) ^ gfviii.cnjjhw(836)) - gfviii.cnjjhw(837) + gfviii.cnjjhw(838) - gfviii.cnjjhw(839);
                                            case 4:
                                                return (gfviii.cnjjhw(827) << gfviii.cnjjhw(0)) ^ gfviii.cnjjhw(828);
                                            case 5:
                                                return ((gfviii.cnjjhw(832) - gfviii.cnjjhw(833)) >> gfviii.cnjjhw(0)) ^ gfviii.cnjjhw(834);
                                            case 7:
                                                return ~(gfviii.cnjjhw(829) + gfviii.cnjjhw(830)) + gfviii.cnjjhw(831);
                                            case 1:
                                            case 3:
                                            case 6:
                                                return -~gfviii.cnjjhw(50);
                                            default:
                                                selector = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(49) ^ gfviii.cnjjhw(143);
                                                branch = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(46);
                                                state = 19;
                                                break;
                                        }
                                        break;
                                    case -81:
                                        return -~gfviii.cnjjhw(50);
                                    default:
                                        branch = -27 ^ gfviii.cnjjhw(166);
                                        state = gfviii.cnjjhw(66);
                                        break;
                                }
                                break;
                            case -74:
                                branch = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(52) ^ gfviii.cnjjhw(166);
                                state = gfviii.cnjjhw(66);
                                break;
                            case -73:
                                selector ^= gfviii.cnjjhw(143);
                                branch = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(46);
                                state = 19;
                                break;
                            default:
                                state = 30;
                                break;
                        }
                        break;
                    case 3:
                        branch ^= gfviii.cnjjhw(166);
                        state = gfviii.cnjjhw(66);
                        break;
                    default:
                        state = gfviii.cnjjhw(66);
                        break;
                }
            }
        }
    }
}
