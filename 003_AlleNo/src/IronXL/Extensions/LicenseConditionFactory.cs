/*
 * Maps names to objects. CreateCondition compares the name against five fixed strings to choose a
 * condition type, and CreateComponent compares it case-insensitively against two. Names that match
 * nothing go to virtual CreateCustom hooks, which return null here. CreateItem and CreateEntry
 * wrap the name in new objects.
 */
using System;

namespace IronXL.Extensions
{
	internal class LicenseConditionFactory : hknywa, hknyvz, hknyvy
	{
		public virtual LicenseCondition CreateCondition(string name)
		{
			// String == is ordinal and case-sensitive, so a name that differs only in case reaches
			// CreateCustomCondition.
			if (name == hknzkg.nwhvvs(hkocxb.eudxrw("", 60042), hkocwy.eudxrm(967)))
			{
				return new AttributeCondition();
			}
			if (name == hknzkg.nwhvvs(hkocxb.eudxrw("", 59112), hkocwy.eudxrm(968)))
			{
				return new FeatureCondition();
			}
			if (name == hknzkg.nwhvvs(hkocxb.eudxrw("", 57559), hkocwy.eudxrm(969)))
			{
				return new MachineCondition();
			}
			if (name == hknzkg.nwhvvs(hkocxb.eudxrw("", 63685), hkocwy.eudxrm(970)))
			{
				return new hknyym();
			}
			if (name == hknzkg.nwhvvs(hkocxb.eudxrw("", 58954), hkocwy.eudxrm(971)))
			{
				return new hknyyn();
			}
			return this.CreateCustomCondition(name);
		}

		public virtual hknzam CreateItem(string name)
		{
			return new hknzam(name);
		}

		public virtual hknzan CreateEntry(string name)
		{
			return new hknzan(name);
		}

		public virtual hknywc CreateComponent(string name)
		{
			if (hknzkg.nwhvvs(hkocxb.eudxrw("", 59442), hkocwy.eudxrm(972)).Equals(name, StringComparison.OrdinalIgnoreCase))
			{
				return new hknyuy();
			}
			if (hknzkg.nwhvvs(hkocxb.eudxrw("", 62611), hkocwy.eudxrm(973)).Equals(name, StringComparison.OrdinalIgnoreCase))
			{
				return new hknyvb();
			}
			return this.CreateCustomComponent(name);
		}

		/// <summary>
		/// Subclasses override these hooks to support further names; the default null tells the
		/// caller the name is unknown.
		/// </summary>
		public virtual LicenseCondition CreateCustomCondition(string name)
		{
			return null;
		}

		public virtual hknywc CreateCustomComponent(string name)
		{
			return null;
		}
	}
}
