/*
 * Declares an abstract type whose subclasses test single characters and build a yexpow from a
 * format string, exposing five shared read-only instances, one per subclass.
 */
namespace IronXL.Extensions
{
    internal abstract class yexppc
    {
        public abstract bool utmewz(char symbol);

        public abstract yexpow utmewy(string format);

        protected yexppc()
        {
        }

        public static readonly yexppc glhrlv = new yexpox();

        public static readonly yexppc glhrlw = new yexpoy();

        public static readonly yexppc glhrlx = new yexpoz();

        public static readonly yexppc glhrly = new yexppa();

        public static readonly yexppc glhrlz = new yexppb();
    }
}
