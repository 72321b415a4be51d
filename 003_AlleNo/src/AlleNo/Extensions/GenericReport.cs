/*
 * An environment report whose Generate adds nothing, so the payload it was given stays unchanged.
 */
namespace AlleNo.Extensions
{
    internal sealed class GenericReport : EnvironmentReport
    {
        public GenericReport(PayloadData data)
            : base(data)
        {
        }

        public override void Generate()
        {
        }
    }
}
