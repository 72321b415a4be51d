/*
 * Represents a configuration section group that stays detached until Initialize supplies a
 * configuration. Once attached, it builds its child section and group collections lazily from that
 * configuration, and Detach takes both collections down before dropping the configuration.
 * TypeName and ForceDeclaration both require Initialize to have run first. Each also throws when
 * the group is attached to a configuration whose clrflq is false.
 */
using Iron.Extensions;
using System;
using System.Configuration;
using System.Runtime.Versioning;

namespace AlleNo.Extensions
{
    internal class ConfigSectionGroup
    {
        /// <summary>
        /// A null value means detached, and EnsureAttached throws on it. Initialize sets this field
        /// and Detach clears it.
        /// </summary>
        private mafizt configuration;

        private ConfigSectionGroupCollection sectionGroups;

        private mafixi sections;

        private string typeName;

        internal bool IsAttached => configuration != null;

        public bool DeclarationRequired { get; private set; }

        public bool IsDeclared { get; private set; }

        public string SectionName
        {
            get
            {
                return sectionName;
            }
            private set
            {
                sectionName = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            private set
            {
                name = value;
            }
        }

        public string TypeName
        {
            get
            {
                return typeName;
            }
            set
            {
                // Setting TypeName before Initialize throws, even with a null value.
                if (!IsInitialized)
                {
                    throw new InvalidOperationException(mafiva.wengqe);
                }
                string text = value;
                // An empty string is stored as null, so "" and null both mean no type name.
                if (string.IsNullOrEmpty(text))
                {
                    text = null;
                }
                // A detached group (null configuration) skips this check. Only an attached
                // configuration with clrflq false rejects the write.
                if (configuration != null && !configuration.clrflq)
                {
                    throw new InvalidOperationException(mafiva.wengov);
                }
                if (text != null)
                {
                    // When FindRecord returns null (detached, or clrfln false), the name is stored
                    // without the blggmn check.
                    mafiyv record = FindRecord(false);
                    if (record != null && !record.blggmn(configuration.clrfll, text))
                    {
                        throw new ConfigurationErrorsException(mafiva.pntsux(mafiva.wengqr, SectionName));
                    }
                }
                typeName = text;
            }
        }

        public mafixi Sections
        {
            get
            {
                mafixi current = sections;
                // The collection is created on first read, which throws if the group is detached.
                // Detach does not null the field, so later reads return the same instance after
                // Detach has run on it.
                if (current == null)
                {
                    EnsureAttached();
                    sections = new mafixi(configuration, this);
                }
                return sections;
            }
        }

        public ConfigSectionGroupCollection SectionGroups
        {
            get
            {
                ConfigSectionGroupCollection current = sectionGroups;
                if (current == null)
                {
                    EnsureAttached();
                    // The collection constructor fills itself from the configuration with the
                    // names of groups whose parent matches this SectionName.
                    sectionGroups = new ConfigSectionGroupCollection(configuration, this);
                }
                return sectionGroups;
            }
        }

        internal bool IsInitialized { get; private set; }

        internal void Initialize(mafizt config)
        {
            configuration = config;
            // Calling Initialize again replaces the configuration. IsInitialized stays true from
            // here on, including after Detach.
            IsInitialized = true;
        }

        internal void Detach()
        {
            // Children are detached first, while the configuration is still set, and only then is
            // the reference cleared.
            mafixi currentSections = sections;
            if (currentSections != null)
            {
                currentSections.qkfrys();
            }
            ConfigSectionGroupCollection currentGroups = sectionGroups;
            if (currentGroups != null)
            {
                currentGroups.Detach();
            }
            configuration = null;
        }

        private mafiyv FindRecord(bool option)
        {
            mafiyv result = null;
            if (configuration != null && configuration.clrflm.clrfln)
            {
                // The flag is passed straight through to dnwrrc as its second argument.
                result = configuration.clrflm.dnwrrc(SectionName, option);
            }
            return result;
        }

        private void EnsureAttached()
        {
            if (configuration == null)
            {
                throw new InvalidOperationException(mafiva.wengow);
            }
        }

        public void ForceDeclaration()
        {
            ForceDeclaration(true);
        }

        public void ForceDeclaration(bool force)
        {
            if (!IsInitialized)
            {
                throw new InvalidOperationException(mafiva.wengqe);
            }
            mafizt config = configuration;
            if (config != null && !config.clrflq)
            {
                throw new InvalidOperationException(mafiva.wengov);
            }
            // With force true, the flag is always set. With force false, it is cleared only while
            // IsDeclared is false, so (false, declared) leaves DeclarationRequired unchanged.
            if (force || !IsDeclared)
            {
                DeclarationRequired = force;
            }
        }

        protected internal virtual bool ShouldSerializeInTargetVersion(FrameworkName targetFramework)
        {
            // The base version accepts every target framework. Subclasses can override it to
            // exclude some.
            return true;
        }

        private string sectionName = string.Empty;

        private string name = string.Empty;
    }
}
