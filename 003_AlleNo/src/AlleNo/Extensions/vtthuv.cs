/*
 * Holds a fixed copy of another vtthwh's values, each read once at construction. Only xukwim
 * differs from the source: it returns the value from vtthyf.xmfnpq(5922), while the source's own
 * xukwim stays reachable through tiqviw.
 */
namespace AlleNo.Extensions
{
    internal class vtthuv : vtthwh
    {
        private readonly System.Reflection.Assembly assembly;
        private readonly System.DateTime timestamp;
        private readonly string maskedPrimaryValue;
        private readonly string secondaryValue;
        private readonly string originalPrimaryValue;
        private readonly string valueU;
        private readonly string valueN;
        private readonly string valueO;
        private readonly string valueP;
        private readonly string valueQ;
        private readonly string valueR;
        private readonly string valueS;
        private readonly string valueT;

        public System.Reflection.Assembly xukwik => assembly;

        public System.DateTime xukwil => timestamp;

        public string xukwim => maskedPrimaryValue;

        public string xukwiv => secondaryValue;

        /// <summary>
        /// Returns the source's xukwim as it was at construction, not the replaced value that
        /// xukwim reports.
        /// </summary>
        public string tiqviw => originalPrimaryValue;

        /// <inheritdoc />
        public string xukwiu => valueU;

        /// <inheritdoc />
        public string xukwin => valueN;

        /// <inheritdoc />
        public string xukwio => valueO;

        /// <inheritdoc />
        public string xukwip => valueP;

        /// <inheritdoc />
        public string xukwiq => valueQ;

        /// <inheritdoc />
        public string xukwir => valueR;

        /// <inheritdoc />
        public string xukwis => valueS;

        /// <inheritdoc />
        public string xukwit => valueT;

        /// <param name="source">
        /// <inheritdoc cref="vtthwh" />
        /// </param>
        public vtthuv(vtthwh source)
        {
            // Each value is copied once, so later changes to the source's settable properties do
            // not show up here.
            assembly = source.xukwik;
            // The timestamp is read only once, so a source whose xukwil changes on every read,
            // such as vtthuw returning the current time, is frozen at this moment.
            timestamp = source.xukwil;
            // Replaces the source's xukwim; the source's value is kept separately in
            // originalPrimaryValue.
            maskedPrimaryValue = vtthyf.xmfnpq(5922);
            secondaryValue = source.xukwiv;
            originalPrimaryValue = source.xukwim;
            valueU = source.xukwiu;
            valueN = source.xukwin;
            valueO = source.xukwio;
            valueP = source.xukwip;
            valueQ = source.xukwiq;
            valueR = source.xukwir;
            valueS = source.xukwis;
            valueT = source.xukwit;
        }
    }
}
