/*
 * Registers a handler for each of five types in the shared registry from hknywi.kytmnu, calling
 * sfmywn once per type.
 */
namespace IronXL.Extensions
{
    internal sealed class TypeHandlerRegistration
    {
        public static void RegisterAll()
        {
            hknywi registry = hknywi.kytmnu;
            // The two closed hknyvo<> types are distinct Type keys, each given its own newly
            // created handler.
            registry.sfmywn(typeof(hknyvo<hknyys>), new hknyyu());
            registry.sfmywn(typeof(hknyvo<hknyzr>), new hknyzt());
            registry.sfmywn(typeof(hknyvm), hknywn.camlsj);
            registry.sfmywn(typeof(hknywe), hknywr.yedkhb);
            registry.sfmywn(typeof(hknyvu), hknywp.qflbwh);
        }
    }
}
