namespace AlleNo.Extensions
{
    internal sealed class StatusReportingHandler : fkgkab
    {
        public StatusReportingHandler(fkgjyu owner)
        {
            // The status is sent to the owner once, during construction.
            owner.hixjoq((fkgjyw)fkgozg.fmodpn(42));
        }
    }
}
