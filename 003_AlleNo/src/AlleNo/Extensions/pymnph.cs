/*
 * Reads processor details from the ISystemInformation service into a new pymnqf and stores it in
 * whqvqd as a one-element array; nothing is recorded when the service is unavailable.
 */
using Babel.Licensing;

namespace AlleNo.Extensions {
  sealed class pymnph : pymnoy {

    public pymnph(pymnqf data) : base(data) {
    }

    public override void xpecvy() {
      // Has no try/catch, so a failing property read escapes to the caller; pymnpi catches it per
      // collector.
      for (ISystemInformation systemInformation = LicenseServices.Current.GetService(typeof(ISystemInformation)) as ISystemInformation; systemInformation != null; systemInformation = null) {
        pymnqf cpuInformation = new pymnqf();
        cpuInformation.fgtwqg(pymoah.vflain(pymsgz.mckicg(122808), pymsha.mckicj(1484)), systemInformation.ProcessorCount);
        // Name, ID and type go through fgtwqi while the counts and features use fgtwqg.
        cpuInformation.fgtwqi(pymoah.vflain(pymsgz.mckicg(122771), pymsha.mckicj(1485)), systemInformation.ProcessorName);
        cpuInformation.fgtwqi(pymoah.vflain(pymsgz.mckicg(121963), pymsha.mckicj(1486)), systemInformation.ProcessorId);
        cpuInformation.fgtwqi(pymoah.vflain(pymsgz.mckicg(121933), pymsha.mckicj(1487)), systemInformation.ProcessorType);
        cpuInformation.fgtwqg(pymoah.vflain(pymsgz.mckicg(121893), pymsha.mckicj(1488)), systemInformation.ProcessorFeatures);
        cpuInformation.fgtwqg(pymoah.vflain(pymsgz.mckicg(122089), pymsha.mckicj(1489)), systemInformation.LogicalProcessorCount);
        whqvqd.fgtwqg(pymoah.vflain(pymsgz.mckicg(122025), pymsha.mckicj(1490)), new pymnqf[] { cpuInformation });
      }
    }
  }
}
