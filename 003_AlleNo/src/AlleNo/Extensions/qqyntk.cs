/*
 * Builds a report of every license held by the qqyntr service found through
 * LicenseServices.Current, then hands the list of per-license nodes to ssvfby.ovthsy. For each
 * license, WriteLicense writes its scalar values and adds child nodes for assemblies, licensee,
 * product, restrictions, features and fields. Usage records are added to restriction, feature and
 * field nodes only when the report options ask for them. Each item's listeners of type qqyntx are
 * called before and after the item is read. A failure while writing one license is passed to
 * hvhnly, and the other licenses are still reported.
 */
using System;
using System.Collections.Generic;
using Babel.Licensing;
namespace AlleNo.Extensions
{
    internal sealed class qqyntk : qqyntf
    {
		// The licensing reporting data options.
		private LicenseReportOptions reportOptions;
		// The license service being reported.
		private qqyntr licenseService;
				
        public qqyntk(qqynuj os, LicenseReportOptions ot) : base(os)
        {
			reportOptions = ot;
        }

        /// <summary>
        /// If no qqyntr service is registered, this returns without reporting anything. Otherwise
        /// the list is handed on even when it holds no licenses.
        /// </summary>
        public override void vagkro()
        {
			qqyntr service = (qqyntr)LicenseServices.Current.GetService(typeof(qqyntr));
			if (service == null)
			{
				return;
			}
			licenseService = service;
			List<qqynuj> licenses = new List<qqynuj>();
			CollectLicenses(licenses);
			ssvfby.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(90008), qqytdz.bvtfwh(1680)), licenses);
		}

		
        /// <summary>
        /// A node joins the list only if WriteLicense returns. If it throws, the partly written
        /// node is dropped and the loop goes on to the next entry.
        /// </summary>
        private void CollectLicenses(List<qqynuj> licenses)
        {
            foreach (qqyntv entry in this.licenseService.vrlgye)
            {
                qqynuj node = new qqynuj();
                try
                {
                    this.WriteLicense(node, entry);
                    licenses.Add(node);
                }
                catch (Exception ex)
                {
                    this.hvhnly(ex);
                }
            }
		}

		
        /// <summary>
        /// When pjqfox is null this returns at once, and CollectLicenses still adds the empty node
        /// to the list.
        /// </summary>
        private void WriteLicense(qqynuj report, qqyntv entry)
        {
			ILicense license = entry.pjqfox;
			if (license == null)
			{
				return;
			}

			report.ovthtb("Sites", license.Sites);
			report.ovthsx(qqyoen.nqiuyv(qqytdy.bvtfwe(90097), qqytdz.bvtfwh(1682)), license.IssueDate);
			report.ovthta("Id", license.Id);
			report.ovthta("Type", license.Type);
			report.ovthsx("ExpireDate", license.ExpireDate);

			ICollection<string> assemblies = license.Assemblies;
			// Assemblies are copied into a qqynui and written only when the collection is non-null
			// and non-empty, so no empty list appears.
			if (assemblies != null && assemblies.Count != 0)
			{
				qqynui assemblyList = new qqynui();
				foreach (string assembly in assemblies)
				{
					assemblyList.Add(assembly);
				}
				report.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88064), qqytdz.bvtfwh(715)), assemblyList);
			}

			Licensee licensee = license.Licensee;
			if (licensee != null)
			{
				qqynuj licenseeNode = new qqynuj();
				licenseeNode.ovthsx(qqyoen.nqiuyv(qqytdy.bvtfwe(88175), qqytdz.bvtfwh(1686)), licensee.ContactInfo);
				licenseeNode.ovthsx("Company", licensee.Company);
				licenseeNode.ovthsx("Name", licensee.Name);
				licenseeNode.ovthsx("Id", licensee.Id);
				report.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88228), qqytdz.bvtfwh(196)), licenseeNode);
			}

			Product product = license.Product;
			if (product != null)
			{
				qqynuj productNode = new qqynuj();
				productNode.ovthsx("Name", product.Name);
				productNode.ovthsx("Id", product.Id);
				productNode.ovthsx("Version", product.Version);
				report.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88211), qqytdz.bvtfwh(1690)), productNode);
			}

			ICollection<Restriction> restrictions = license.Restrictions;
			if (restrictions.Count != 0)
			{
				List<qqynuj> restrictionNodes = new List<qqynuj>();
				foreach (Restriction restriction in restrictions)
				{
					qqynuj restrictionNode = new qqynuj();
					// The finally block makes sure the after-call runs even if a write throws.
					// That exception then reaches CollectLicenses, which drops the whole license
					// node.
					NotifyListenersBefore(restriction.Listeners);
					try
					{
						restrictionNode.ovthsx("Id", restriction.Id);
						restrictionNode.ovthsy("Name", restriction.Name);
						restrictionNode.ovthsx("ExpireDate", restriction.ExpireDate);
						// CollectFeaturesAccess gates usage for restrictions as well as features.
						// Restrictions read their usages from pjqfpb.
						if (reportOptions.CollectFeaturesAccess)
						{
							WriteUsage(restrictionNode, restriction.Name, entry.pjqfpb);
						}
					}
					finally
					{
						NotifyListenersAfter(restriction.Listeners);
					}
					restrictionNodes.Add(restrictionNode);
				}
				if (restrictionNodes.Count != 0)
				{
					report.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88313), qqytdz.bvtfwh(1691)), restrictionNodes);
				}
			}

			ICollection<Feature> features = license.Features;
			if (features != null && features.Count != 0)
			{
				List<qqynuj> featureNodes = new List<qqynuj>();
				foreach (Feature feature in features)
				{
					qqynuj featureNode = new qqynuj();
					NotifyListenersBefore(feature.Listeners);
					try
					{
						featureNode.ovthsx("Id", feature.Id);
						featureNode.ovthsy("Name", feature.Name);
						featureNode.ovthsx("ExpireDate", feature.ExpireDate);
						if (reportOptions.CollectFeaturesAccess)
						{
							// Features read their usages from pjqfoz rather than the pjqfpb
							// dictionary used for restrictions.
							WriteUsage(featureNode, feature.Name, entry.pjqfoz);
						}
					}
					finally
					{
						NotifyListenersAfter(feature.Listeners);
					}
					featureNodes.Add(featureNode);
				}
				if (featureNodes.Count != 0)
				{
					report.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88286), qqytdz.bvtfwh(1692)), featureNodes);
				}
			}

			ICollection<Field> fields = license.Fields;
			if (fields != null && fields.Count != 0)
			{
				List<qqynug> fieldNodes = new List<qqynug>();
				foreach (Field field in fields)
				{
					qqynuj fieldNode = new qqynuj();
					NotifyListenersBefore(field.Listeners);
					try
					{
						fieldNode.ovthsx("Id", field.Id);
						fieldNode.ovthsy("Name", field.Name);
						// The field value passes through qqynvb.uoolja before it is written.
						fieldNode.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88359), qqytdz.bvtfwh(1693)), qqynvb.uoolja(field.Value, qqytdz.bvtfwh(28)));
						// Fields have their own flag, CollectFieldsAccess, and read their usages
						// from pjqfpa.
						if (reportOptions.CollectFieldsAccess)
						{
							WriteUsage(fieldNode, field.Name, entry.pjqfpa);
						}
					}
					finally
					{
						NotifyListenersAfter(field.Listeners);
					}
					fieldNodes.Add(fieldNode);
				}
				if (fieldNodes.Count != 0)
				{
					report.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88375), qqytdz.bvtfwh(1250)), fieldNodes);
				}
			}
		}

		
		/// <summary>
		/// Keeps only usage keys whose vrinyl equals name. When CollectMembers is non-empty, vrinym
		/// must also be in it. For example, with CollectMembers {"A"} and keys (name,"A"),
		/// (name,"B") and (other,"A"), only the first key yields a node. All matches are written
		/// under "Feature", whichever kind of item called this.
		/// </summary>
		private void WriteUsage(qqynuj node, string name, IDictionary<qqyntu, qqyntt> usages)
        {
			// An empty dictionary adds nothing, not even an empty "Feature" entry.
			if (usages.Count == 0)
			{
				return;
			}

			List<string> members = new List<string>();
			// A null CollectMembers leaves the list empty, which turns off the member filter
			// below.
			if (this.reportOptions.CollectMembers != null)
			{
				members.AddRange(this.reportOptions.CollectMembers);
			}

			List<qqynuj> usageNodes = new List<qqynuj>();
			foreach (KeyValuePair<qqyntu, qqyntt> usage in usages)
			{
				qqyntu key = usage.Key;
				if (key.vrinyl != name)
				{
					continue;
				}
				if (members.Count != 0 && !members.Contains(key.vrinym))
				{
					continue;
				}
				qqyntt value = usage.Value;
				qqynuj usageNode = new qqynuj();
				this.WriteUsageValue(usageNode, value);
				usageNodes.Add(usageNode);
			}

			if (usageNodes.Count != 0)
			{
				node.ovthsy("Feature", usageNodes);
			}
		}

		
		/// <summary>
		/// Writes five values from the usage record into its own node.
		/// </summary>
		private void WriteUsageValue(qqynuj node, qqyntt value)
        {
			node.ovthsy("Value", value.mfwnws);
			node.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88438), qqytdz.bvtfwh(1696)), value.mfwnwt);
			node.ovthsx(qqyoen.nqiuyv(qqytdy.bvtfwe(88488), qqytdz.bvtfwh(1697)), value.mfwnwv);
			node.ovthsy(qqyoen.nqiuyv(qqytdy.bvtfwe(88503), qqytdz.bvtfwh(1698)), value.mfwnwu);
			node.ovthsx(qqyoen.nqiuyv(qqytdy.bvtfwe(88553), qqytdz.bvtfwh(1699)), value.mfwnww);
		}

		
		/// <summary>
		/// Only listeners that are qqyntx get kagick. Every other listener is skipped.
		/// </summary>
		private void NotifyListenersBefore(IEnumerable<IObjectListener> listeners)
		{
			foreach (IObjectListener listener in listeners)
			{
				qqyntx reportListener = listener as qqyntx;
				if (reportListener != null)
				{
					reportListener.kagick();
				}
			}
		}

		
		/// <summary>
		/// Counterpart of NotifyListenersBefore that calls kagicl. WriteLicense runs it from a
		/// finally block, so it follows every before-call.
		/// </summary>
		private void NotifyListenersAfter(IEnumerable<IObjectListener> listeners)
		{
			foreach (IObjectListener listener in listeners)
			{
				qqyntx reportListener = listener as qqyntx;
				if (reportListener != null)
				{
					reportListener.kagicl();
				}
			}
		}
    }
}
