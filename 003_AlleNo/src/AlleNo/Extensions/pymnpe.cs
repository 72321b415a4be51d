/*
 * Collects total and current memory into whqvqd, and defines pymnpf, whose xpecvy adds nothing.
 */
using Babel.Licensing;

namespace AlleNo.Extensions {
  sealed class pymnpe : pymnoy {

    public pymnpe(pymnqf data) : base(data) {
    }

    public override void xpecvy() {

      // Runs once when the ISystemInformation service resolves, then nulling the variable ends the
      // loop; with no service, nothing is recorded.
      for (ISystemInformation systemInformation = LicenseServices.Current.GetService(typeof(ISystemInformation)) as ISystemInformation; systemInformation != null; systemInformation = null) {
        whqvqd.fgtwqg(pymoah.vflain(pymsgz.mckicg(122517), pymsha.mckicj(1478)), systemInformation.TotalPhysicalMemory);
        whqvqd.fgtwqg(pymoah.vflain(pymsgz.mckicg(122719), pymsha.mckicj(1479)), systemInformation.CurrentMemoryUsage);
      }
    }
  }

  sealed class pymnpf : pymnoy {

    public pymnpf(pymnqf data) : base(data) {
    }

    public override void xpecvy() {
    }
  }
}
