namespace IronSoftware.Analytics.Events
{
    /// <summary>
    /// Payload of one usage event. Field names are lower-case and include an underscore, and these
    /// are the names a serializer would emit.
    /// </summary>
    class AnalyticsEvent
    {
        /// <summary>
        /// Library that issued the event
        /// </summary>
        public string library;

        /// <summary>
        /// Event Type... Exception, Activity
        /// </summary>
        public string type;

        /// <summary>
        /// Exception reason
        /// </summary>
        public string reason;

        /// <summary>
        /// Library's public method used
        /// </summary>
        public string action;

        /// <summary>
        /// Eg. Enum Eg. Macro, Rules .. or class etc.. Language may be a group
        /// </summary>
        public string category;

        /// <summary>
        /// Eg. "Everything" may be a lable under Macro Category
        /// </summary>
        public string label;

        /// <summary>
        /// Type of Source.. MVC, Web API, Windows Form etc..
        /// </summary>
        public string source;
        /// <summary>
        /// No. of category used e.g Number of rules used  in a Library.UsingEasyRules(rule1, rule2 etc....)
        /// </summary>

        public int value = AlleNo.Extensions.maflmq.lhgaqa(0);
        /// <summary>
        /// Operating system string, as given by ClientOperatingSystem.
        /// </summary>
        public string os;

        /// <summary>
        /// 32/ 64
        /// </summary>
        public string build;

        /// <summary>
        /// Target framework of the entry assembly, or the runtime fallback from ProjectRuntime.
        /// </summary>
        public string runtime;
        /// <summary>
        /// Version string, as from AssemblyBuildVersion.
        /// </summary>
        public string assembly_version;

        /// <summary>
        /// containerized ..Docker or Kubernates or whether assembly is of IIS or not
        /// </summary>
        public string use_case;

        /// <summary>
        /// Process Name
        /// </summary>
        public string process;
        /// <summary>
        /// Anonymous project token, as from ProjectToken; the same project path gives the same
        /// token.
        /// </summary>
        public string token;

        /// <summary>
        /// System culture
        /// </summary>
        public string lang;

        /// <summary>
        /// Item executable App name
        /// </summary>
        public string app;
    }
}
