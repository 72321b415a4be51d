namespace AlleNo.Extensions
{
    internal sealed class gfvfwl : global::Babel.Licensing.BabelLicenseContext
    {
        public override string ContextName
        {
            get { return global::AlleNo.Extensions.gfvgif.fmuscf(global::AlleNo.Extensions.gfviil.cnjjig("ABEeHA==", 62071), global::AlleNo.Extensions.gfviii.cnjjhw(697)); }
        }
    }
}
