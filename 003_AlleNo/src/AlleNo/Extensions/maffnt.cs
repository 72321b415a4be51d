/*
 * Builds a report of the licenses known to the maffoa service registered in Babel's
 * LicenseServices and hands it to elsbcs. xviibo is the entry point: it looks up the service and
 * stores it in licenseService, which CollectLicenses then reads. CollectLicenses walks the
 * service's uoaqdw sources and lets CollectLicense fill one maffov per license. CollectLicense
 * adds licensee, product, restriction, feature and field sub-entries, with optional access records
 * from CollectAccesses. Each restriction, feature and field is read between BeginListening and
 * EndListening calls on its listeners.
 */
using Babel.Licensing;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
	internal sealed class maffnt : maffno
	{
		/// <summary>
		/// Report settings given at construction; they decide whether access records are gathered
		/// and which members they keep.
		/// </summary>
		private LicenseReportOptions options;

		/// <summary>
		/// Left unset until xviibo finds the service, so CollectLicenses must only run after that
		/// assignment.
		/// </summary>
		private maffoa licenseService;

		public maffnt(maffov report, LicenseReportOptions reportOptions)
			: base(report)
		{
			options = reportOptions;
		}

		/// <summary>
		/// If no maffoa service is registered, the method returns without writing anything to
		/// elsbcs.
		/// </summary>
		public override void xviibo()
		{
			List<maffov> licenses = null;
			maffoa service = (maffoa)LicenseServices.Current.GetService(typeof(maffoa));
			if (service == null)
			{
				return;
			}
			licenseService = service;
			licenses = new List<maffov>();
			CollectLicenses(licenses);
			// The list is written even when it is empty, as long as the service was found.
			elsbcs.jpodtp(maffyx.tirrdy(maflmp.lhgapx(73582), maflmq.lhgaqa(1425)), licenses);
		}

		private void CollectLicenses(List<maffov> entries)
		{
			using (IEnumerator<maffoe> enumerator = licenseService.uoaqdw.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					maffoe current = enumerator.Current;
					maffov entry = new maffov();
					// A license whose collection throws is passed to fwasio and left out, so one
					// bad license does not stop the others. A source with a null license does not
					// throw and still adds an empty entry.
					try
					{
						CollectLicense(entry, current);
						entries.Add(entry);
					}
					catch (Exception ex)
					{
						fwasio(ex);
					}
				}
			}
		}

		private void CollectLicense(maffov entry, maffoe source)
		{
			// Scalar values are written first, then the sub-entries. Licensee, product and each
			// list are added only when present and, for lists, non-empty.
			ICollection<string> assemblies = null;
			ILicense license = source.qydocd;
			if (license == null)
			{
				return;
			}
			entry.jpodtr(maffyx.tirrdy(maflmp.lhgapx(73531), maflmq.lhgaqa(1427)), license.Id);
			entry.jpodto(maffyx.tirrdy(maflmp.lhgapx(73559), maflmq.lhgaqa(1426)), license.IssueDate);
			entry.jpodtr(maffyx.tirrdy(maflmp.lhgapx(73522), maflmq.lhgaqa(1428)), license.Type);
			entry.jpodto(maffyx.tirrdy(maflmp.lhgapx(73511), maflmq.lhgaqa(973)), license.ExpireDate);
			assemblies = license.Assemblies;
			if (assemblies != null && assemblies.Count != 0)
			{
				maffou assemblyList = new maffou();
				foreach (string item in assemblies)
				{
					assemblyList.Add(item);
				}
				entry.jpodtp(maffyx.tirrdy(maflmp.lhgapx(73478), maflmq.lhgaqa(1429)), assemblyList);
			}
			Licensee licensee = license.Licensee;
			if (licensee != null)
			{
				maffov licenseeEntry = new maffov();
				licenseeEntry.jpodto(maffyx.tirrdy(maflmp.lhgapx(72933), maflmq.lhgaqa(1430)), licensee.Name);
				licenseeEntry.jpodto(maffyx.tirrdy(maflmp.lhgapx(73531), maflmq.lhgaqa(1427)), licensee.Id);
				licenseeEntry.jpodto(maffyx.tirrdy(maflmp.lhgapx(72922), maflmq.lhgaqa(1431)), licensee.Company);
				licenseeEntry.jpodto(maffyx.tirrdy(maflmp.lhgapx(72896), maflmq.lhgaqa(1432)), licensee.ContactInfo);
				entry.jpodtp(maffyx.tirrdy(maflmp.lhgapx(72866), maflmq.lhgaqa(1433)), licenseeEntry);
			}
			Product product = license.Product;
			if (product != null)
			{
				maffov productEntry = new maffov();
				productEntry.jpodto(maffyx.tirrdy(maflmp.lhgapx(72843), maflmq.lhgaqa(1434)), product.Version);
				productEntry.jpodto(maffyx.tirrdy(maflmp.lhgapx(72933), maflmq.lhgaqa(1430)), product.Name);
				productEntry.jpodto(maffyx.tirrdy(maflmp.lhgapx(73531), maflmq.lhgaqa(1427)), product.Id);
				entry.jpodtp(maffyx.tirrdy(maflmp.lhgapx(72817), maflmq.lhgaqa(1325)), productEntry);
			}
			ICollection<Restriction> restrictions = license.Restrictions;
			if (restrictions.Count != 0)
			{
				List<maffov> restrictionEntries = new List<maffov>();
				foreach (Restriction restriction in restrictions)
				{
					maffov restrictionEntry = new maffov();
					// Listeners are started before the restriction's properties are read. The
					// finally block ends them even if a read throws, and the exception then drops
					// the whole license entry in CollectLicenses.
					BeginListening(restriction.Listeners);
					try
					{
						restrictionEntry.jpodto(maffyx.tirrdy(maflmp.lhgapx(73531), maflmq.lhgaqa(1427)), restriction.Id);
						restrictionEntry.jpodtp(maffyx.tirrdy(maflmp.lhgapx(72933), maflmq.lhgaqa(1430)), restriction.Name);
						restrictionEntry.jpodto(maffyx.tirrdy(maflmp.lhgapx(73511), maflmq.lhgaqa(973)), restriction.ExpireDate);
						// Restrictions follow the same CollectFeaturesAccess switch as features,
						// but read their records from qydoch instead of qydocf.
						if (options.CollectFeaturesAccess)
						{
							CollectAccesses(restrictionEntry, restriction.Name, source.qydoch);
						}
					}
					finally
					{
						EndListening(restriction.Listeners);
					}
					restrictionEntries.Add(restrictionEntry);
				}
				if (restrictionEntries.Count != 0)
				{
					entry.jpodtp(maffyx.tirrdy(maflmp.lhgapx(72799), maflmq.lhgaqa(1435)), restrictionEntries);
				}
			}
			ICollection<Feature> features = license.Features;
			if (features != null && features.Count != 0)
			{
				List<maffov> featureEntries = new List<maffov>();
				foreach (Feature feature in features)
				{
					maffov featureEntry = new maffov();
					BeginListening(feature.Listeners);
					try
					{
						featureEntry.jpodto(maffyx.tirrdy(maflmp.lhgapx(73531), maflmq.lhgaqa(1427)), feature.Id);
						featureEntry.jpodtp(maffyx.tirrdy(maflmp.lhgapx(72933), maflmq.lhgaqa(1430)), feature.Name);
						featureEntry.jpodto(maffyx.tirrdy(maflmp.lhgapx(73511), maflmq.lhgaqa(973)), feature.ExpireDate);
						if (options.CollectFeaturesAccess)
						{
							CollectAccesses(featureEntry, feature.Name, source.qydocf);
						}
					}
					finally
					{
						EndListening(feature.Listeners);
					}
					featureEntries.Add(featureEntry);
				}
				if (featureEntries.Count != 0)
				{
					entry.jpodtp(maffyx.tirrdy(maflmp.lhgapx(72756), maflmq.lhgaqa(1436)), featureEntries);
				}
			}
			ICollection<Field> fields = license.Fields;
			if (fields != null && fields.Count != 0)
			{
				List<maffos> fieldEntries = new List<maffos>();
				foreach (Field field in fields)
				{
					maffov fieldEntry = new maffov();
					BeginListening(field.Listeners);
					try
					{
						fieldEntry.jpodto(maffyx.tirrdy(maflmp.lhgapx(73531), maflmq.lhgaqa(1427)), field.Id);
						fieldEntry.jpodtp(maffyx.tirrdy(maflmp.lhgapx(72933), maflmq.lhgaqa(1430)), field.Name);
						// The field value is passed through maffpo.kxbqru before it is stored.
						fieldEntry.jpodtp(maffyx.tirrdy(maflmp.lhgapx(72733), maflmq.lhgaqa(499)), maffpo.kxbqru(field.Value, maflmq.lhgaqa(32)));
						// Fields use their own CollectFieldsAccess switch and the qydocg records.
						if (options.CollectFieldsAccess)
						{
							CollectAccesses(fieldEntry, field.Name, source.qydocg);
						}
					}
					finally
					{
						EndListening(field.Listeners);
					}
					// The entry is cast to maffos to match the element type of fieldEntries.
					fieldEntries.Add((maffos)fieldEntry);
				}
				if (fieldEntries.Count != 0)
				{
					entry.jpodtp(maffyx.tirrdy(maflmp.lhgapx(72717), maflmq.lhgaqa(1437)), fieldEntries);
				}
			}
		}

		/// <summary>
		/// Keeps the records whose key ccffyr equals the item name exactly. When CollectMembers is
		/// non-empty, the key's ccffys must also appear in it. An empty or null CollectMembers
		/// keeps every member. Example: with CollectMembers = ["A"] and keys (name,"A") and
		/// (name,"B"), only the first is written.
		/// </summary>
		private void CollectAccesses(maffov entry, string name, IDictionary<maffod, maffoc> accesses)
		{
			maffov accessEntry = null;
			int count = accesses.Count;
			// An empty dictionary returns early, so no access list is attached.
			if (count == 0)
			{
				return;
			}
			// Copied into a local list so that a null CollectMembers can be handled as empty.
			List<string> members = new List<string>();
			List<string> collectMembers = options.CollectMembers;
			if (collectMembers != null)
			{
				members.AddRange(options.CollectMembers);
			}
			List<maffov> list = new List<maffov>();
			foreach (KeyValuePair<maffod, maffoc> item in accesses)
			{
				maffod key = item.Key;
				if (key.ccffyr != name)
				{
					continue;
				}
				if (members.Count != 0 && !members.Contains(key.ccffys))
				{
					continue;
				}
				maffoc value = item.Value;
				accessEntry = new maffov();
				WriteAccess(accessEntry, value);
				list.Add(accessEntry);
			}
			// If no record matched, the entry gets no access key at all rather than an empty list.
			if (list.Count != 0)
			{
				entry.jpodtp(maffyx.tirrdy(maflmp.lhgapx(73208), maflmq.lhgaqa(1438)), list);
			}
		}

		/// <summary>
		/// Copies five values of one access record into its own entry.
		/// </summary>
		private void WriteAccess(maffov entry, maffoc access)
		{
			entry.jpodtp(maffyx.tirrdy(maflmp.lhgapx(73185), maflmq.lhgaqa(1439)), access.ajflio);
			entry.jpodtp(maffyx.tirrdy(maflmp.lhgapx(73164), maflmq.lhgaqa(1440)), access.ajfliq);
			entry.jpodto(maffyx.tirrdy(maflmp.lhgapx(73134), maflmq.lhgaqa(1441)), access.ajflir);
			entry.jpodtp(maffyx.tirrdy(maflmp.lhgapx(73101), maflmq.lhgaqa(1442)), access.ajflip);
			entry.jpodto(maffyx.tirrdy(maflmp.lhgapx(73071), maflmq.lhgaqa(1443)), access.ajflis);
		}

		/// <summary>
		/// Only listeners that are maffol get buklyl. Other listener types are skipped. Each call
		/// is matched by the buklym call in EndListening.
		/// </summary>
		private void BeginListening(IEnumerable<IObjectListener> listeners)
		{
			using (IEnumerator<IObjectListener> enumerator = listeners.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					IObjectListener current = enumerator.Current;
					maffol listener = current as maffol;
					if (listener != null)
					{
						listener.buklyl();
					}
				}
			}
		}

		/// <summary>
		/// Mirrors BeginListening and is called from finally blocks, so each maffol listener that
		/// was started is also ended.
		/// </summary>
		private void EndListening(IEnumerable<IObjectListener> listeners)
		{
			using (IEnumerator<IObjectListener> enumerator = listeners.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					IObjectListener current = enumerator.Current;
					maffol listener = current as maffol;
					if (listener != null)
					{
						listener.buklym();
					}
				}
			}
		}
	}
}
