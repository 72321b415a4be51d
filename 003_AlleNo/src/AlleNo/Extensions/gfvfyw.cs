/*
 * Holds preset result instances, one per status code, plus a helper that throws when a result is
 * not a success.
 */
namespace AlleNo.Extensions
{
    using Babel.Licensing;

    internal sealed class gfvfyw
    {
        /// <summary>
        /// These instances are shared by every caller, so setting a property on one changes it for
        /// all holders.
        /// </summary>
        public static gfvfyv ungwxj = new gfvfyv(gfviii.cnjjhw(0));

        public static gfvfyv ungwxk = new gfvfyv(gfviii.cnjjhw(4));

        public static gfvfyv ungwxl = new gfvfyv(gfviii.cnjjhw(5));

        public static gfvfyv ungwxm = new gfvfyv(gfviii.cnjjhw(6));

        public static gfvfyv ungwxn = new gfvfyv(gfviii.cnjjhw(9));

        public static gfvfyv ungwxo = new gfvfyv(gfviii.cnjjhw(12));

        public static gfvfyv ungwxp = new gfvfyv(gfviii.cnjjhw(29));

        public static gfvfyv ungwxq = new gfvfyv(gfviii.cnjjhw(27));

        public static gfvfyv ungwxr = new gfvfyv(gfviii.cnjjhw(13));

        public static gfvfyv ungwxs = new gfvfyv(gfviii.cnjjhw(26));

        /// <summary>
        /// Returns quietly on success and otherwise throws the exception built by qimgcl with no
        /// explicit inner exception.
        /// </summary>
        public static void gnkblh(gfvfyv result)
        {
            if (!result.qimgck())
            {
                throw result.qimgcl();
            }
        }
    }
}
