/*
 * Holds the state of a configuration file. The record, host type and init parameters are fixed at
 * construction. The location list, evaluation context, root section group and section stack start
 * empty and are filled on first use. Each transformer delegate has a flag beside it.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed partial class ConfigurationFile
    {
        private readonly pymqls configRecord;
        /// <summary>
        /// Kept with hostType so that OpenLocationConfiguration can build another instance with the
        /// same host arguments.
        /// </summary>
        private readonly object[] initParams;
        private readonly Type hostType;

        private Func<string, string> typeStringTransformer;

        private pymqkd evaluationContext;

        private pymqiw locations;

        private pymqji rootSectionGroup;

        private System.Collections.Stack sectionsStack;

        private Func<string, string> assemblyStringTransformer;

        private System.Runtime.Versioning.FrameworkName targetFramework;

        /// <summary>
        /// True only while a non-null assembly transformer is assigned; the property setter keeps
        /// it in step.
        /// </summary>
        private bool assemblyStringTransformerIsSet;

        private bool typeStringTransformerIsSet;
    }
}
