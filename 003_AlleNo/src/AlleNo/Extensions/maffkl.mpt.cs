/*
 * Builds a license usage report as a maffov tree and caches its string form. Build creates a
 * working root, lets the license, system, environment and property sections write into it, then
 * wraps that root in a maffot placed under a header node from CreateRoot. When an encryption key
 * was given, the wrapped value is replaced by its encrypted string before the header becomes the
 * new root.
 */
using System;
using Babel.Licensing;
namespace AlleNo.Extensions {
    internal sealed class LicenseUsageReport : Babel.Licensing.Report {
        private LicenseUsageReportOptions options;
        private maffoi ciphers;
        private maffov root;
        private string content;
        public override string Content {
            get {
                // Content is rendered once from root and cached; Build resets the cache to null so
                // the next read renders the rebuilt tree.
                if (content == null) {
                    content = root.ToString();
                }
                return content;
            }
        }
        internal maffov Root {
            get {
                return root;
            }
        }
        public LicenseUsageReport(LicenseUsageReportOptions reportOptions) : base(maffyx.tirrdy(maflmp.lhgapx(67272), maflmq.lhgaqa(1593))) {
            if (reportOptions == null) {
                throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(67213), maflmq.lhgaqa(402)));
            }
            options = reportOptions;
            if (false == string.IsNullOrEmpty(reportOptions.EncryptionKey)) {
                ciphers = new ReportCipher(reportOptions.EncryptionKey);
            }
        }
        public override void Build() {
            root = new maffov();
            content = null;
            root.gvkoqb = options.Formatted;
            var report = CreateRoot();
            var usage = new maffot(maffyx.tirrdy(maflmp.lhgapx(67195), maflmq.lhgaqa(1393)), (object)root);
            // These section writers use Root, which still returns the working node here because
            // root is swapped for the header only at the end of Build.
            AddLicense();
            AddSystem();
            AddEnvironment();
            AddProperties();
            if (ciphers != null) {
                var encryptor = ciphers.tssyke();
                if (encryptor != null) {
                    root.gvkoqb = true;
                    // usage holds the working root, so its string form is encrypted and stored
                    // back into usage in place of the tree.
                    usage.rrnrvn = encryptor.viljan(usage.rrnrvn.ToString());
                }
            }
            report.Add(usage);
            root = report;
        }
        private maffov CreateRoot() {
            var node = new maffov();
            node.gvkoqb = options.Formatted;
            node.jpodtp(maffyx.tirrdy(maflmp.lhgapx(67169), maflmq.lhgaqa(1594)), maffyx.tirrdy(maflmp.lhgapx(67158), maflmq.lhgaqa(1595)));
            node.jpodtp(maffyx.tirrdy(maflmp.lhgapx(67101), maflmq.lhgaqa(1596)), FormatVersion);
            node.jpodtp(maffyx.tirrdy(maflmp.lhgapx(67083), maflmq.lhgaqa(1597)), Date ?? DateTime.UtcNow);
            // This flag is true when no encryption key is set.
            node.jpodtp(maffyx.tirrdy(maflmp.lhgapx(67576), maflmq.lhgaqa(1598)), string.IsNullOrEmpty(options.EncryptionKey));
            return node;
        }
        private void AddProperties() {
            // Each section writer swallows any exception, so a failing section is left out and the
            // rest of the report is still built.
            try {
                Root.jpodtp(maffyx.tirrdy(maflmp.lhgapx(67548), maflmq.lhgaqa(1599)), Properties);
            } catch {
            }
        }
        private void AddLicense() {
            try {
                new maffnt(Root, options.License).xviibo();
            } catch {
            }
        }
        private void AddEnvironment() {
            try {
                new maffnr(Root, options.Environment).xviibo();
            } catch {
            }
        }
        private void AddSystem() {
            try {
                new maffny(Root, options.System).xviibo();
            } catch {
            }
        }
    }
}
