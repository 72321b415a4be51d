/*
 * Builds a report of the licenses held by a license manager looked up through the Babel.Licensing
 * service registry. Each license becomes a tree of pymnqf nodes, and the resulting list is
 * attached to whqvqd under one key. xpecvy is the entry point: it stores the manager, and then
 * ReportLicenses walks its entries and calls ReportLicense for each one. For restrictions,
 * features and fields, xtuwus is called on their pymnpv listeners before values are read and
 * xtuwut afterwards, and access records are added when the options ask for them.
 */
using Babel.Licensing;
using AlleNo.Infrastructure;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
	/// <summary>
	/// The report node goes to the base class, and the options decide whether access records are
	/// collected and which members they include.
	/// </summary>
	internal sealed class pymnpd : pymnoy
	{
		public pymnpd(pymnqf report, LicenseReportOptions options) : base(report)
		{
			this.reportOptions = options;
		}

		public override void xpecvy()
		{
			// When no manager is registered, the method returns before anything is attached, and
			// licenseManager stays unset.
			pymnpk manager = (pymnpk)LicenseServices.Current.GetService(typeof(pymnpk));
			if (manager == null)
			{
				return;
			}
			// ReportLicenses reads this field, so it must be assigned before that call.
			this.licenseManager = manager;
			List<pymnqf> list = new List<pymnqf>();
			// The list is filled completely and then attached once, under a single key.
			this.ReportLicenses(list);
			whqvqd.fgtwqg(pymoah.vflain(pymsgz.mckicg(118965), pymsha.mckicj(1425)), list);
		}

		private void ReportLicenses(List<pymnqf> licenses)
		{
			using (IEnumerator<pymnpo> enumerator = this.licenseManager.siolgf.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					pymnpo entry = enumerator.Current;
					// A node is made for every entry. It is added only if ReportLicense does not
					// throw; otherwise sexsfw receives the exception, that license is left out,
					// and the loop goes on with the next entry.
					pymnqf node = new pymnqf();
					try
					{
						this.ReportLicense(node, entry);
						licenses.Add(node);
					}
					catch (Exception ex)
					{
						this.sexsfw(ex);
					}
				}
			}
		}

		private void ReportLicense(pymnqf node, pymnpo entry)
		{
			// With no license, the method returns here, and the caller still adds the empty node
			// for this entry.
			if (entry.timgvp == null)
			{
				return;
			}
			ILicense license = entry.timgvp;

			node.fgtwqi(pymoah.vflain(pymsgz.mckicg(119162), pymsha.mckicj(1427)), license.Id);
			node.fgtwqi(pymoah.vflain(pymsgz.mckicg(119153), pymsha.mckicj(1428)), license.Type);
			node.fgtwqf(pymoah.vflain(pymsgz.mckicg(118942), pymsha.mckicj(1426)), (object)license.IssueDate);
			node.fgtwqf(pymoah.vflain(pymsgz.mckicg(119150), pymsha.mckicj(973)), (object)license.ExpireDate);

			ICollection<string> assemblies = license.Assemblies;
			// Assemblies are copied into a pymnqe only when the collection exists and has at least
			// one item, so a null or empty set adds no key.
			if (assemblies != null && assemblies.Count != 0)
			{
				pymnqe assemblyList = new pymnqe();
				foreach (string assembly in assemblies)
				{
					assemblyList.Add(assembly);
				}
				node.fgtwqg(pymoah.vflain(pymsgz.mckicg(119117), pymsha.mckicj(1429)), assemblyList);
			}

			Licensee licensee = license.Licensee;
			// Licensee and product sub-nodes are attached only when present, so a missing one adds
			// no key at all.
			if (licensee != null)
			{
				pymnqf licenseeNode = new pymnqf();
				licenseeNode.fgtwqf(pymoah.vflain(pymsgz.mckicg(119084), pymsha.mckicj(1430)), licensee.Name);
				licenseeNode.fgtwqf(pymoah.vflain(pymsgz.mckicg(119162), pymsha.mckicj(1427)), licensee.Id);
				licenseeNode.fgtwqf(pymoah.vflain(pymsgz.mckicg(119065), pymsha.mckicj(1431)), licensee.Company);
				licenseeNode.fgtwqf(pymoah.vflain(pymsgz.mckicg(119055), pymsha.mckicj(1432)), licensee.ContactInfo);
				node.fgtwqg(pymoah.vflain(pymsgz.mckicg(119265), pymsha.mckicj(1433)), licenseeNode);
			}

			Product product = license.Product;
			if (product != null)
			{
				pymnqf productNode = new pymnqf();
				productNode.fgtwqf(pymoah.vflain(pymsgz.mckicg(119162), pymsha.mckicj(1427)), product.Id);
				productNode.fgtwqf(pymoah.vflain(pymsgz.mckicg(119084), pymsha.mckicj(1430)), product.Name);
				productNode.fgtwqf(pymoah.vflain(pymsgz.mckicg(119242), pymsha.mckicj(1434)), product.Version);
				node.fgtwqg(pymoah.vflain(pymsgz.mckicg(119216), pymsha.mckicj(1325)), productNode);
			}

			ICollection<Restriction> restrictions = license.Restrictions;
			if (restrictions.Count != 0)
			{
				List<pymnqf> restrictionNodes = new List<pymnqf>();
				foreach (Restriction restriction in restrictions)
				{
					pymnqf restrictionNode = new pymnqf();
					// The finally block calls DetachListeners even when reading a value throws.
					// The exception then leaves ReportLicense, and ReportLicenses drops the whole
					// license.
					this.AttachListeners(restriction.Listeners);
					try
					{
						restrictionNode.fgtwqf(pymoah.vflain(pymsgz.mckicg(119162), pymsha.mckicj(1427)), restriction.Id);
						restrictionNode.fgtwqg(pymoah.vflain(pymsgz.mckicg(119084), pymsha.mckicj(1430)), restriction.Name);
						restrictionNode.fgtwqf(pymoah.vflain(pymsgz.mckicg(119150), pymsha.mckicj(973)), (object)restriction.ExpireDate);
						if (this.reportOptions.CollectFeaturesAccess)
						{
							// Restrictions read access data from timgvt, features from timgvr and
							// fields from timgvs, each filtered by the item's name inside
							// ReportAccess.
							this.ReportAccess(restrictionNode, restriction.Name, entry.timgvt);
						}
					}
					finally
					{
						this.DetachListeners(restriction.Listeners);
					}
					restrictionNodes.Add(restrictionNode);
				}
				if (restrictionNodes.Count != 0)
				{
					node.fgtwqg(pymoah.vflain(pymsgz.mckicg(119206), pymsha.mckicj(1435)), restrictionNodes);
				}
			}

			ICollection<Feature> features = license.Features;
			if (features != null && features.Count != 0)
			{
				List<pymnqf> featureNodes = new List<pymnqf>();
				foreach (Feature feature in features)
				{
					pymnqf featureNode = new pymnqf();
					this.AttachListeners(feature.Listeners);
					try
					{
						featureNode.fgtwqf(pymoah.vflain(pymsgz.mckicg(119162), pymsha.mckicj(1427)), feature.Id);
						featureNode.fgtwqg(pymoah.vflain(pymsgz.mckicg(119084), pymsha.mckicj(1430)), feature.Name);
						featureNode.fgtwqf(pymoah.vflain(pymsgz.mckicg(119150), pymsha.mckicj(973)), (object)feature.ExpireDate);
						if (this.reportOptions.CollectFeaturesAccess)
						{
							this.ReportAccess(featureNode, feature.Name, entry.timgvr);
						}
					}
					finally
					{
						this.DetachListeners(feature.Listeners);
					}
					featureNodes.Add(featureNode);
				}
				if (featureNodes.Count != 0)
				{
					node.fgtwqg(pymoah.vflain(pymsgz.mckicg(122491), pymsha.mckicj(1436)), featureNodes);
				}
			}

			ICollection<Field> fields = license.Fields;
			if (fields != null && fields.Count != 0)
			{
				List<pymnqc> fieldNodes = new List<pymnqc>();
				foreach (Field field in fields)
				{
					pymnqf fieldNode = new pymnqf();
					this.AttachListeners(field.Listeners);
					try
					{
						fieldNode.fgtwqf(pymoah.vflain(pymsgz.mckicg(119162), pymsha.mckicj(1427)), field.Id);
						fieldNode.fgtwqg(pymoah.vflain(pymsgz.mckicg(119084), pymsha.mckicj(1430)), field.Name);
						// The field value is passed through pymnqy.rucorn with a second argument,
						// and the result is stored rather than the raw value.
						fieldNode.fgtwqg(pymoah.vflain(pymsgz.mckicg(122468), pymsha.mckicj(499)), pymnqy.rucorn(field.Value, pymsha.mckicj(13)));
						// Fields are gated by CollectFieldsAccess, while restrictions and features
						// are both gated by CollectFeaturesAccess.
						if (this.reportOptions.CollectFieldsAccess)
						{
							this.ReportAccess(fieldNode, field.Name, entry.timgvs);
						}
					}
					finally
					{
						this.DetachListeners(field.Listeners);
					}
					// The node is cast to pymnqc because that is the element type of this list.
					fieldNodes.Add((pymnqc)fieldNode);
				}
				if (fieldNodes.Count != 0)
				{
					node.fgtwqg(pymoah.vflain(pymsgz.mckicg(122452), pymsha.mckicj(1437)), fieldNodes);
				}
			}
		}

		/// <summary>
		/// Keeps only the access records whose key has sppiyb equal to the item name. When
		/// CollectMembers has entries, sppiyc must also be one of them. Example: name "Export" with
		/// CollectMembers ["Save"] keeps the key ("Export", "Save") and skips ("Export", "Load");
		/// with CollectMembers null or empty, both are kept.
		/// </summary>
		private void ReportAccess(pymnqf node, string name, IDictionary<pymnpn, pymnpm> accesses)
		{
			// An empty dictionary adds nothing, and the key is also skipped when every record is
			// filtered out.
			if (accesses.Count == 0)
			{
				return;
			}
			// A null CollectMembers leaves this list empty, and an empty list disables the member
			// filter.
			List<string> members = new List<string>();
			if (this.reportOptions.CollectMembers != null)
			{
				members.AddRange(this.reportOptions.CollectMembers);
			}
			List<pymnqf> accessNodes = new List<pymnqf>();
			using (IEnumerator<KeyValuePair<pymnpn, pymnpm>> enumerator = accesses.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<pymnpn, pymnpm> pair = enumerator.Current;
					pymnpn key = pair.Key;
					if (key.sppiyb != name)
					{
						continue;
					}
					if (members.Count != 0 && !members.Contains(key.sppiyc))
					{
						continue;
					}
					pymnpm value = pair.Value;
					pymnqf accessNode = new pymnqf();
					this.ReportMember(accessNode, value);
					accessNodes.Add(accessNode);
				}
			}
			if (accessNodes.Count != 0)
			{
				node.fgtwqg(pymoah.vflain(pymsgz.mckicg(122439), pymsha.mckicj(1438)), accessNodes);
			}
		}

		/// <summary>
		/// Writes five values of one access record into the node, with the first three stored
		/// through fgtwqg and the last two through fgtwqf.
		/// </summary>
		private void ReportMember(pymnqf node, pymnpm access)
		{
			node.fgtwqg(pymoah.vflain(pymsgz.mckicg(122400), pymsha.mckicj(1439)), access.mtlwgv);
			node.fgtwqg(pymoah.vflain(pymsgz.mckicg(122580), pymsha.mckicj(1442)), (object)access.mtlwgw);
			node.fgtwqg(pymoah.vflain(pymsgz.mckicg(122387), pymsha.mckicj(1440)), (object)access.mtlwgx);
			node.fgtwqf(pymoah.vflain(pymsgz.mckicg(122613), pymsha.mckicj(1441)), (object)access.mtlwgy);
			node.fgtwqf(pymoah.vflain(pymsgz.mckicg(122550), pymsha.mckicj(1443)), (object)access.mtlwgz);
		}

		/// <summary>
		/// Only listeners that are pymnpv are touched, and others are skipped. Each call is paired
		/// with DetachListeners on the same collection.
		/// </summary>
		private void AttachListeners(IEnumerable<IObjectListener> listeners)
		{
			using (IEnumerator<IObjectListener> enumerator = listeners.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					IObjectListener listener = enumerator.Current;
					pymnpv tracker = listener as pymnpv;
					if (tracker != null)
					{
						tracker.xtuwus();
					}
				}
			}
		}

		/// <summary>
		/// Calls xtuwut on the same pymnpv listeners that AttachListeners reached, undoing its step
		/// once reading is done.
		/// </summary>
		private void DetachListeners(IEnumerable<IObjectListener> listeners)
		{
			using (IEnumerator<IObjectListener> enumerator = listeners.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					IObjectListener listener = enumerator.Current;
					pymnpv tracker = listener as pymnpv;
					if (tracker != null)
					{
						tracker.xtuwut();
					}
				}
			}
		}

		/// <summary>
		/// Set once in the constructor and read for each restriction, feature and field.
		/// </summary>
		private LicenseReportOptions reportOptions;

		/// <summary>
		/// Assigned only in xpecvy after the service lookup succeeds.
		/// </summary>
		private pymnpk licenseManager;
	}
}
