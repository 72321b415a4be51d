/*
 * Exposes the configuration record through properties. The location list, evaluation context, root
 * section group and section stack are built on first access and cached in fields. AppSettings and
 * ConnectionStrings read named sections through GetSection and cast the result, so a section of
 * another type throws InvalidCastException. The transformer setters keep their IsSet flags in step
 * with the assigned delegate.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed partial class ConfigurationFile
    {
        public pymqhx AppSettings => (pymqhx)GetSection(casiu.wamgym);

        public pymqkc ConnectionStrings => (pymqkc)GetSection(casiu.wamgvr);

        public string FilePath => configRecord.bgvmnx;

        public bool HasFile => configRecord.vwlexk;

        /// <summary>
        /// Built once by configRecord.qnftbq and passed this object; later reads return the cached
        /// value.
        /// </summary>
        public pymqiw Locations => locations ?? (locations = configRecord.qnftbq(this));

        public pymqkd EvaluationContext => evaluationContext ?? (evaluationContext = new pymqkd(configRecord));

        public pymqji RootSectionGroup
        {
            get
            {
                if (rootSectionGroup == null)
                {
                    // The group is stored in the field before mouqys fills it from the record, so
                    // Sections and SectionGroups always read through this one instance.
                    rootSectionGroup = new pymqji();
                    rootSectionGroup.mouqys(configRecord);
                }
                return rootSectionGroup;
            }
        }

        public pymqjh Sections => RootSectionGroup.nbdhgu;

        public pymqjj SectionGroups => RootSectionGroup.nbdhgv;

        public bool NamespaceDeclared
        {
            get => configRecord.bgvmoa;
            set => configRecord.bgvmoa = value;
        }

        public Func<string, string> AssemblyStringTransformer
        {
            get => assemblyStringTransformer;
            set
            {
                // The flag changes only when a different delegate is assigned. Null clears it, a
                // non-null value sets it, and assigning the same delegate again leaves it as it
                // is.
                if (assemblyStringTransformer != value)
                {
                    AssemblyStringTransformerIsSet = value != null;
                }
                assemblyStringTransformer = value;
            }
        }

        public Func<string, string> TypeStringTransformer
        {
            get => typeStringTransformer;
            set
            {
                if (typeStringTransformer != value)
                {
                    TypeStringTransformerIsSet = value != null;
                }
                typeStringTransformer = value;
            }
        }

        public System.Runtime.Versioning.FrameworkName TargetFramework
        {
            get => targetFramework;
            set => targetFramework = value;
        }

        internal bool AssemblyStringTransformerIsSet
        {
            get => assemblyStringTransformerIsSet;
            private set => assemblyStringTransformerIsSet = value;
        }

        internal bool TypeStringTransformerIsSet
        {
            get => typeStringTransformerIsSet;
            private set => typeStringTransformerIsSet = value;
        }

        /// <summary>
        /// Created empty on first access and then shared by every caller for the life of this
        /// object.
        /// </summary>
        internal System.Collections.Stack SectionsStack => sectionsStack ?? (sectionsStack = new System.Collections.Stack());
    }
}
