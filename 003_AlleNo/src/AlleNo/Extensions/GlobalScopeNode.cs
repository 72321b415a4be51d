namespace AlleNo.Extensions
{
    /// <summary>
    /// Root scope node.
    /// </summary>
    internal sealed class GlobalScopeNode : ScopeNode
    {
        private static GlobalScopeNode CreateInstance()
        {
            GlobalScopeNode node = new GlobalScopeNode();
            node.nbgwlh = fkglpl.jgjdrg((fkglpp)((long)fkgozg.fmodpn(320)));
            node.mbqppy((fkglsf)fkgozg.fmodpn(1));
            return node;
        }

        public GlobalScopeNode()
        {
        }

        /// <summary>
        /// Created once by the static initializer. The public constructor yields nodes without the
        /// name and setting applied in CreateInstance.
        /// </summary>
        public static readonly GlobalScopeNode Instance = GlobalScopeNode.CreateInstance();
    }
}
