/*
 * Gives gfvgcu items value equality keyed on lptimc, exposed as Second, in the same way as
 * FirstValueItem. Equals screens out self-references and other types, EqualsCore compares lptimc
 * and then defers to jjmsge, and GetHashCode XORs lptimc's hash with the base hash.
 */
using System;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions;
    internal sealed class SecondValueItem : gfvgcu
    {
        public gfvfzq Second
        {
            get
            {
                return lptimc;
            }
        }

        public override bool Equals(object other)
        {
            if (other == (object)this)
            {
                return gfviii.cnjjhw(0) != 0;
            }
            SecondValueItem item = other as SecondValueItem;
            int state = item != null ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1);
            if (state == 0)
            {
                return gfviii.cnjjhw(1) != 0;
            }
            return EqualsCore(item);
        }

        /// <summary>
        /// arq must be non-null. Equals reaches this method only after its as-cast check, and
        /// jjmsge runs only once the lptimc values match.
        /// </summary>
        protected bool EqualsCore(SecondValueItem arq)
        {
	        int num;
            if (lptimc.Equals((object)arq.lptimc))
		    {
			    num = 0;
		    }
		    else
		    {
			    num = 1;
            }
            if (num == 0)
            {
                return jjmsge(arq);
            }
            return gfviii.cnjjhw(1) != 0;
	    }

	    public override int GetHashCode()
	    {
		    return lptimc.GetHashCode() ^ base.GetHashCode();
	    }
    }
