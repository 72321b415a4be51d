/*
 * Builds the system report: for the given SystemReportOptions it fills one shared pymnqf with base
 * system fields, then runs each collector whose Collect flag is set against that same pymnqf. The
 * result passes through sexsfv and is stored in whqvqd under one key.
 */
using System;
using Babel.Licensing;

namespace AlleNo.Extensions {

  sealed class pymnpi : pymnoy {

    private Babel.Licensing.SystemReportOptions reportOptions;

    private ISystemInformation systemInformation;

    public pymnpi(pymnqf data, Babel.Licensing.SystemReportOptions options) : base(data) {
      reportOptions = options;
    }

    public override void xpecvy() {
      System.Collections.Generic.List<pymnoy> collectors = default;

      // Runs the body once when options were given; with null options, xpecvy records nothing.
      for (Babel.Licensing.SystemReportOptions options = reportOptions; options != null; options = null) {
        pymnqf systemData = new pymnqf();
        // Must be set before AddSystemInformation, which returns early when it is null.
        systemInformation = LicenseServices.Current.GetService(typeof(ISystemInformation)) as ISystemInformation;
        collectors = new System.Collections.Generic.List<pymnoy>();
        AddSystemInformation(systemData);

        if (reportOptions.CollectMemoryInformation) {
          // Collectors run in the order added; with only the memory and OS flags set, the list
          // holds pymnpe then pymnpg.
          collectors.Add(new pymnpe(systemData));
        }

        if (reportOptions.CollectOsInformation) {
          collectors.Add(new pymnpg(systemData));
        }

        if (reportOptions.CollectProcessorInformation) {
          collectors.Add(new pymnph(systemData));
        }

        if (reportOptions.CollectDiskInformation) {
          collectors.Add(new pymnoz(systemData));
        }

        if (reportOptions.CollectDisplayInformation) {
          collectors.Add(new pymnpa(systemData));
        }

        if (reportOptions.CollectNetworkInformation) {
          collectors.Add(new pymnpf(systemData));
        }

        for (System.Collections.Generic.List<pymnoy>.Enumerator enumerator = collectors.GetEnumerator(); enumerator.MoveNext();) {
          pymnoy collector = enumerator.Current;
          // Catching inside the loop keeps one collector's exception from skipping those after it.
          try {
            collector.xpecvy();
          }
          catch (Exception exception) {
            sexsfw(exception);
          }
        }

        sexsfv(systemData);
        whqvqd.fgtwqg(pymoah.vflain(pymsgz.mckicg(121992), pymsha.mckicj(1491)), systemData);
      }
    }

    /// <summary>
    /// Adds five identifying strings only when CollectSystemInformation is set and the service
    /// resolved; an exception stops the remaining reads and goes to sexsfw.
    /// </summary>
    private void AddSystemInformation(pymnqf data) {
      if (!reportOptions.CollectSystemInformation) {
        return;
      }

      if (systemInformation == null) {
        return;
      }

      try {
        data.fgtwqi(pymoah.vflain(pymsgz.mckicg(122235), pymsha.mckicj(1492)), systemInformation.SystemName);
        data.fgtwqi(pymoah.vflain(pymsgz.mckicg(122202), pymsha.mckicj(1493)), systemInformation.MotherboardSerialNumber);
        data.fgtwqi(pymoah.vflain(pymsgz.mckicg(122128), pymsha.mckicj(829)), systemInformation.BiosSerialNumber);
        data.fgtwqi(pymoah.vflain(pymsgz.mckicg(122337), pymsha.mckicj(1494)), systemInformation.SystemProductName);
        data.fgtwqi(pymoah.vflain(pymsgz.mckicg(122293), pymsha.mckicj(1495)), systemInformation.SystemManufacturer);
      }
      catch (Exception exception) {
        sexsfw(exception);
      }
    }
  }
}
