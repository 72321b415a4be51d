/*
 * Abstract record base that adds one protected mafhzh field for derived kinds.
 */
namespace AlleNo.Extensions {
    internal abstract class mafhxm : mafhxf
    {
        protected mafhzh dqmudy;
    }
}
