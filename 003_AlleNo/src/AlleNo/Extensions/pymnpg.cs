/*
 * Gathers operating system details into a nested pymnqf and stores it in whqvqd under one key,
 * catching any exception and passing it to sexsfw instead of throwing.
 */
using System;

namespace AlleNo.Extensions {

  sealed class pymnpg : pymnoy {

    public pymnpg(pymnqf data) : base(data) {
    }

    public override void xpecvy() {
      try {
        for (System.OperatingSystem osVersion = Environment.OSVersion; osVersion != null; osVersion = null) {
          // Service pack, 64-bit flag, platform and version are grouped in their own pymnqf before
          // being stored.
          pymnqf osInformation = new pymnqf();
          osInformation.fgtwqg(pymoah.vflain(pymsgz.mckicg(122662), pymsha.mckicj(1480)), osVersion.ServicePack);
          osInformation.fgtwqg(pymoah.vflain(pymsgz.mckicg(122872), pymsha.mckicj(1481)), Environment.Is64BitOperatingSystem);
          osInformation.fgtwqg(pymoah.vflain(pymsgz.mckicg(122862), pymsha.mckicj(1482)), osVersion.Platform);
          osInformation.fgtwqg(pymoah.vflain(pymsgz.mckicg(122843), pymsha.mckicj(586)), osVersion.Version);
          whqvqd.fgtwqg(pymoah.vflain(pymsgz.mckicg(122817), pymsha.mckicj(1483)), osInformation);
        }
      }
      catch (Exception exception) {
        sexsfw(exception);
      }
    }
  }
}
