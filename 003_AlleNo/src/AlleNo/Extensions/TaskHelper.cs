/*
 * Holds a pympsg, a pympru, a byte and a bool together as one object with public, writable fields.
 */
namespace AlleNo.Extensions
{
    internal sealed class TaskHelper
    {
        public pympsg Primary;
        public pympru Secondary;
        public byte Code;
        public bool Flag;

        /// <summary>
        /// Copies each argument unchanged into its matching field, with no null or range checks.
        /// </summary>
        public TaskHelper(pympsg primary, pympru secondary, byte code, bool flag)
        {
            this.Primary = primary;
            this.Secondary = secondary;
            this.Code = code;
            this.Flag = flag;
        }
    }
}
