/*
 * Builds a report of every license the license service holds and passes the resulting list to
 * pgvcrk.hujcfq. ylwpel fetches the fkgjmz service from LicenseServices.Current, keeps it in
 * _licenseSource, and then CollectLicenses walks its pwrdnt entries, filling one fkgjnr per entry
 * through CollectLicense. CollectLicense writes the license's own values and then nested reports
 * for assemblies, licensee, product, restrictions, features and fields, adding each collection
 * only when it has items. When the options ask for it, CollectAccess attaches the entry's access
 * records that match an item by name. Listeners of each restriction, feature and field are
 * suspended while its properties are read and resumed afterwards.
 */
using System;
using System.Collections.Generic;
using Babel.Licensing;

namespace AlleNo.Extensions;

internal sealed partial class fkgjms : fkgjmn
{
	/// <summary>
	/// Decides whether access records are gathered (CollectFeaturesAccess for restrictions and
	/// features, CollectFieldsAccess for fields) and which members CollectAccess keeps.
	/// </summary>
	private LicenseReportOptions _options;

	/// <summary>
	/// Assigned only in ylwpel before CollectLicenses runs, and CollectLicenses reads it, so that
	/// order must hold.
	/// </summary>
	private fkgjmz _licenseSource;

	public fkgjms(fkgjnr root, LicenseReportOptions options)
		: base(root)
	{
		_options = options;
	}

	public override void ylwpel()
	{
		fkgjmz licenseSource = (fkgjmz)LicenseServices.Current.GetService(typeof(fkgjmz));
		// With no fkgjmz service registered, nothing is collected and pgvcrk.hujcfq is never
		// called.
		if (licenseSource == null)
		{
			return;
		}
		_licenseSource = licenseSource;
		List<fkgjnr> licenses = new List<fkgjnr>();
		CollectLicenses(licenses);
		pgvcrk.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(69821), fkgozg.fmodpn(1690)), licenses);
	}

	private void CollectLicenses(List<fkgjnr> licenses)
	{
		using IEnumerator<fkgjnd> enumerator = _licenseSource.pwrdnt.GetEnumerator();
		while (enumerator.MoveNext())
		{
			fkgjnd current = enumerator.Current;
			// An entry whose lsvajo is null still adds a report, left empty, because
			// CollectLicense returns without writing to it.
			fkgjnr report = new fkgjnr();
			try
			{
				CollectLicense(report, current);
				licenses.Add(report);
			}
			catch (Exception ex)
			{
				// A report whose collection throws is dropped and the exception goes to maswgc, so
				// later entries are still processed.
				maswgc(ex);
			}
		}
	}

	private void CollectLicense(fkgjnr report, fkgjnd entry)
	{
		if (entry.lsvajo == null)
		{
			return;
		}
		ILicense license = entry.lsvajo;
		report.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(69632), fkgozg.fmodpn(1693)), license.Id);
		report.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(69641), fkgozg.fmodpn(1694)), license.Type);
		report.hujcfp(fkgjxv.ueyice(fkgozf.fmodpk(69860), fkgozg.fmodpn(1692)), license.IssueDate);
		report.hujcfp(fkgjxv.ueyice(fkgozf.fmodpk(69652), fkgozg.fmodpn(1695)), license.ExpireDate);
		report.hujcft(fkgjxv.ueyice(fkgozf.fmodpk(69844), fkgozg.fmodpn(1691)), license.Sites);
		ICollection<string> assemblies = license.Assemblies;
		// A null or empty assembly collection writes no key at all.
		if (assemblies != null && assemblies.Count != 0)
		{
			fkgjnq assemblyList = new fkgjnq();
			foreach (string assembly in assemblies)
			{
				assemblyList.Add(assembly);
			}
			report.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(69685), fkgozg.fmodpn(724)), assemblyList);
		}
		Licensee licensee = license.Licensee;
		if (licensee != null)
		{
			fkgjnr licenseeReport = new fkgjnr();
			licenseeReport.hujcfp(fkgjxv.ueyice(fkgozf.fmodpk(69632), fkgozg.fmodpn(1693)), licensee.Id);
			licenseeReport.hujcfp(fkgjxv.ueyice(fkgozf.fmodpk(71562), fkgozg.fmodpn(1698)), licensee.Name);
			licenseeReport.hujcfp(fkgjxv.ueyice(fkgozf.fmodpk(69748), fkgozg.fmodpn(1697)), licensee.Company);
			licenseeReport.hujcfp(fkgjxv.ueyice(fkgozf.fmodpk(69714), fkgozg.fmodpn(1696)), licensee.ContactInfo);
			report.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71577), fkgozg.fmodpn(202)), licenseeReport);
		}
		Product product = license.Product;
		if (product != null)
		{
			fkgjnr productReport = new fkgjnr();
			productReport.hujcfp(fkgjxv.ueyice(fkgozf.fmodpk(69632), fkgozg.fmodpn(1693)), product.Id);
			productReport.hujcfp(fkgjxv.ueyice(fkgozf.fmodpk(71562), fkgozg.fmodpn(1698)), product.Name);
			productReport.hujcfp(fkgjxv.ueyice(fkgozf.fmodpk(71600), fkgozg.fmodpn(1699)), product.Version);
			report.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71622), fkgozg.fmodpn(1700)), productReport);
		}
		ICollection<Restriction> restrictions = license.Restrictions;
		if (restrictions.Count != 0)
		{
			List<fkgjnr> restrictionReports = new List<fkgjnr>();
			foreach (Restriction restriction in restrictions)
			{
				fkgjnr restrictionReport = new fkgjnr();
				// The finally below resumes these listeners even when a read or CollectAccess
				// throws, so they are not left suspended while the exception reaches
				// CollectLicenses.
				SuspendListeners(restriction.Listeners);
				try
				{
					restrictionReport.hujcfp(fkgjxv.ueyice(fkgozf.fmodpk(69632), fkgozg.fmodpn(1693)), restriction.Id);
					restrictionReport.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71562), fkgozg.fmodpn(1698)), restriction.Name);
					restrictionReport.hujcfp(fkgjxv.ueyice(fkgozf.fmodpk(69652), fkgozg.fmodpn(1695)), restriction.ExpireDate);
					if (_options.CollectFeaturesAccess)
					{
						// Restrictions match against lsvajs, features against lsvajq and fields
						// against lsvajr.
						CollectAccess(restrictionReport, restriction.Name, entry.lsvajs);
					}
				}
				finally
				{
					ResumeListeners(restriction.Listeners);
				}
				restrictionReports.Add(restrictionReport);
			}
			if (restrictionReports.Count != 0)
			{
				report.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71644), fkgozg.fmodpn(1701)), restrictionReports);
			}
		}
		ICollection<Feature> features = license.Features;
		if (features != null && features.Count != 0)
		{
			List<fkgjnr> featureReports = new List<fkgjnr>();
			foreach (Feature feature in features)
			{
				fkgjnr featureReport = new fkgjnr();
				SuspendListeners(feature.Listeners);
				try
				{
					featureReport.hujcfp(fkgjxv.ueyice(fkgozf.fmodpk(69632), fkgozg.fmodpn(1693)), feature.Id);
					featureReport.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71562), fkgozg.fmodpn(1698)), feature.Name);
					featureReport.hujcfp(fkgjxv.ueyice(fkgozf.fmodpk(69652), fkgozg.fmodpn(1695)), feature.ExpireDate);
					if (_options.CollectFeaturesAccess)
					{
						CollectAccess(featureReport, feature.Name, entry.lsvajq);
					}
				}
				finally
				{
					ResumeListeners(feature.Listeners);
				}
				featureReports.Add(featureReport);
			}
			if (featureReports.Count != 0)
			{
				report.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71427), fkgozg.fmodpn(1702)), featureReports);
			}
		}
		ICollection<Field> fields = license.Fields;
		// Fields are the last section, so returning here skips nothing else.
		if (fields == null || fields.Count == 0)
		{
			return;
		}
		List<fkgjno> fieldReports = new List<fkgjno>();
		foreach (Field field in fields)
		{
			fkgjnr fieldReport = new fkgjnr();
			SuspendListeners(field.Listeners);
			try
			{
				fieldReport.hujcfp(fkgjxv.ueyice(fkgozf.fmodpk(69632), fkgozg.fmodpn(1693)), field.Id);
				fieldReport.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71562), fkgozg.fmodpn(1698)), field.Name);
				// The raw value is passed through fkgjoj.ahjdhx before it is stored.
				fieldReport.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71450), fkgozg.fmodpn(1703)), fkgjoj.ahjdhx(field.Value, fkgozg.fmodpn(32)));
				if (_options.CollectFieldsAccess)
				{
					CollectAccess(fieldReport, field.Name, entry.lsvajr);
				}
			}
			finally
			{
				ResumeListeners(field.Listeners);
			}
			fieldReports.Add(fieldReport);
		}
		if (fieldReports.Count != 0)
		{
			report.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71466), fkgozg.fmodpn(1259)), fieldReports);
		}
	}

	private void CollectAccess(fkgjnr report, string name, IDictionary<fkgjnc, fkgjnb> accesses)
	{
		// An empty dictionary adds nothing to the report.
		if (accesses.Count == 0)
		{
			return;
		}
		List<string> members = new List<string>();
		// A null or empty CollectMembers list means no member filter is applied.
		if (_options.CollectMembers != null)
		{
			members.AddRange(_options.CollectMembers);
		}
		List<fkgjnr> accessReports = new List<fkgjnr>();
		foreach (KeyValuePair<fkgjnc, fkgjnb> current in accesses)
		{
			fkgjnc key = current.Key;
			// Example: with name "X" and CollectMembers ["A"], keys (X,A), (X,B) and (Y,A) keep
			// only (X,A); with no members listed, (X,A) and (X,B) are kept.
			if (key.gwnvxt != name)
			{
				continue;
			}
			if (members.Count != 0 && !members.Contains(key.gwnvxu))
			{
				continue;
			}
			fkgjnr accessReport = new fkgjnr();
			jbknay(accessReport, current.Value);
			accessReports.Add(accessReport);
		}
		// The access key is written only when at least one record matched.
		if (accessReports.Count != 0)
		{
			report.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(71487), fkgozg.fmodpn(1704)), accessReports);
		}
	}

	private void SuspendListeners(IEnumerable<IObjectListener> listeners)
	{
		foreach (IObjectListener current in listeners)
		{
			// Only listeners that are fkgjnf are paused; other IObjectListener instances keep
			// running.
			if (current is fkgjnf listener)
			{
				listener.xrvhed();
			}
		}
	}

	private void ResumeListeners(IEnumerable<IObjectListener> listeners)
	{
		foreach (IObjectListener current in listeners)
		{
			if (current is fkgjnf listener)
			{
				listener.xrvhee();
			}
		}
	}
}
