/*
 * Supplies a vtthwh whose xukwim comes from the caller and whose other strings start from fixed
 * vtthyf.xmfnpq lookups. Some of these strings can be replaced later through setters, while
 * xukwir, xukwis and xukwit stay fixed after construction.
 */
namespace AlleNo.Extensions
{
    internal class vtthuw : vtthwh
    {
        /// <param name="primaryValue">
        /// <inheritdoc cref="xukwim" />
        /// </param>
        public vtthuw(string primaryValue)
        {
            xukwim = primaryValue;
            // Field initializers have already run before this body, so it only needs to set
            // xukwiv; the other lookups are already in place.
            xukwiv = vtthyf.xmfnpq(4211);
        }
        
        public System.Reflection.Assembly xukwik => typeof(vtthuw).Assembly;

        /// <summary>
        /// Evaluated on every read, so two reads return different times; copies such as vtthuv read
        /// it only once.
        /// </summary>
        public System.DateTime xukwil => System.DateTime.UtcNow;

        public string xukwim { get; set; }

        public string xukwiv { get; set; }

        private string valueN = vtthyf.xmfnpq(5908);

        public string xukwin { get => valueN; set => valueN = value; }

        private string valueO = vtthyf.xmfnpq(5915);

        public string xukwio { get => valueO; set => valueO = value; }

        private string valueP = vtthyf.xmfnpq(6134);

        public string xukwip { get => valueP; set => valueP = value; }

        private string valueQ = vtthyf.xmfnpq(6100);

        public string xukwiq { get => valueQ; set => valueQ = value; }

        private readonly string valueR = vtthyf.xmfnpq(6105);

        public string xukwir => valueR;

        private readonly string valueS = vtthyf.xmfnpq(6091);

        public string xukwis => valueS;

        private readonly string valueT = vtthyf.xmfnpq(6057);

        public string xukwit => valueT;

        private string valueU = vtthyf.xmfnpq(6040);

        public string xukwiu { get => valueU; set => valueU = value; }
    }
}
