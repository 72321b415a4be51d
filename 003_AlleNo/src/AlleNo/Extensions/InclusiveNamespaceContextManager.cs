/*
 * Decides which namespace declarations are emitted on an element, using the base class's
 * per-prefix lookups of rendered and unrendered declarations. The two attribute hooks only record
 * each declaration in locallyDeclared, keyed by fkgjlo.wrhttm. uofixy later moves the qualifying
 * local declarations into the output lists. It then scans each scope in anjjks, from the last
 * index down, for prefixes still to add. Every accepted entry goes to attributesToRender or
 * namespacesToRender, according to fkgjlo.wrhttj.
 */
using System;
using System.Xml;
using System.Collections;
namespace AlleNo.Extensions
{
	internal sealed class InclusiveNamespaceContextManager : fkgjjt
	{
		internal InclusiveNamespaceContextManager()
		{
		}
		/// <summary>
		/// Adds at most one declaration for prefix. It adds nothing when the prefix is already in
		/// either output list. Otherwise it adds the local declaration if fkgjlo.wrhtto accepts it
		/// against the nearest rendered one, or else an unrendered one.
		/// </summary>
		private void GetNamespaceToRender(string prefix, SortedList attributesToRender, SortedList namespacesToRender, Hashtable locallyDeclared)
		{
			foreach (object key in namespacesToRender.GetKeyList())
			{
				if (fkgjlo.wrhttn((XmlAttribute)key, prefix))
				{
					return;
				}
			}
			foreach (object key in attributesToRender.GetKeyList())
			{
				if (((XmlAttribute)key).LocalName.Equals(prefix))
				{
					return;
				}
			}
			int renderedDepth;
			XmlAttribute localAttribute = (XmlAttribute)locallyDeclared[prefix];
			// The depth from this lookup is compared below against the unrendered match's depth.
			XmlAttribute renderedAttribute = relxhi(prefix, out renderedDepth);
			if (localAttribute != null)
			{
				if (fkgjlo.wrhtto(localAttribute, renderedAttribute))
				{
					locallyDeclared.Remove(prefix);
					if (fkgjlo.wrhttj(localAttribute))
					{
						attributesToRender.Add(localAttribute, null);
					}
					else
					{
						namespacesToRender.Add(localAttribute, null);
					}
				}
			}
			else
			{
				int unrenderedDepth;
				XmlAttribute unrenderedAttribute = relxhj(prefix, out unrenderedDepth);
				// An unrendered declaration is kept only when it sits deeper than the rendered
				// match for the same prefix and fkgjlo.wrhtto accepts the pair.
				if (unrenderedAttribute != null && unrenderedDepth > renderedDepth && fkgjlo.wrhtto(unrenderedAttribute, renderedAttribute))
				{
					if (fkgjlo.wrhttj(unrenderedAttribute))
					{
						attributesToRender.Add(unrenderedAttribute, null);
					}
					else
					{
						namespacesToRender.Add(unrenderedAttribute, null);
					}
				}
			}
		}
		internal override void uofixy(XmlElement element, SortedList attributesToRender, SortedList namespacesToRender, Hashtable locallyDeclared)
		{
			XmlAttribute attribute = null;
			// The values are copied first because the loop removes entries from locallyDeclared,
			// and removing entries while enumerating the live Hashtable would throw.
			object[] declared = new object[locallyDeclared.Count];
			locallyDeclared.Values.CopyTo(declared, 0);
			for (int index = 0; index < declared.Length; index++)
			{
				attribute = (XmlAttribute)declared[index];
				int renderedDepth;
				XmlAttribute renderedAttribute = relxhi(fkgjlo.wrhttm(attribute), out renderedDepth);
				if (fkgjlo.wrhtto(attribute, renderedAttribute))
				{
					locallyDeclared.Remove(fkgjlo.wrhttm(attribute));
					if (fkgjlo.wrhttj(attribute))
					{
						attributesToRender.Add(attribute, null);
					}
					else
					{
						namespacesToRender.Add(attribute, null);
					}
				}
			}
			// Each prefix still in locallyDeclared after the first loop can be reconsidered here
			// through GetNamespaceToRender.
			for (int i = anjjks.Count - 1; i >= 0; i--)
			{
				foreach (object item in relxhg(i).biwpnv().Values)
				{
					attribute = (XmlAttribute)item;
					if (attribute != null)
					{
						this.GetNamespaceToRender(fkgjlo.wrhttm(attribute), attributesToRender, namespacesToRender, locallyDeclared);
					}
				}
			}
		}
		internal override void uofixw(XmlAttribute attribute, SortedList namespacesToRender, Hashtable locallyDeclared)
		{
			// Hashtable.Add throws an ArgumentException if a declaration with the same key was
			// already recorded.
			locallyDeclared.Add(fkgjlo.wrhttm(attribute), attribute);
		}
		internal override void uofixx(XmlAttribute attribute, SortedList namespacesToRender, SortedList attributesToRender, Hashtable locallyDeclared)
		{
			locallyDeclared.Add(fkgjlo.wrhttm(attribute), attribute);
		}
	}
}
