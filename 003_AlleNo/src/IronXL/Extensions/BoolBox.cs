/*
 * Wraps one bool, false at first, in an object so its holders share changes.
 */
namespace IronXL.Extensions
{
    sealed class BoolBox
    {
        bool flag = false;
        public bool Value
        {
            get
            {
                return flag;
            }

            set
            {
                flag = value;
            }
        }
    }
}
