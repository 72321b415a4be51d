/*
 * Wraps a yexobz value in a struct that holds it as a plain object.
 */
namespace IronXL.Extensions
{
    internal struct yexodw
    {
        // Fields
        private object value;

        // Constructors
        public yexodw(yexobz value)
        {
            this.value = value;
        }
    }
}
