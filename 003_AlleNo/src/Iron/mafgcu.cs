/*
 * Exposes accessors over this object's private fields. Most getters return a field directly, and
 * the paired setters swap in a new value and hand back the old one. wuyxgy builds one Int32 from
 * three value pairs in emrrzn, and wuyxhx stores a value and then defers to wuyxgg.
 */
using System;
namespace Iron
{
  namespace Excel
  {
    namespace Extensions
    {
      internal sealed partial class mafgcu : IDisposable
      {
        public Int32 wuyxgy()
        {
          // Each of the three values falls back to its paired field when it holds -1.
          Int32 first = emrrzn.ucgmxw;
          if (first == -1)
          {
            first = emrrzn.ucgmxt;
          }
          Int32 second = emrrzn.ucgmxx;
          if (second == -1)
          {
            second = emrrzn.ucgmxu;
          }
          Int32 third = emrrzn.ucgmxy;
          if (third == -1)
          {
            third = emrrzn.ucgmxv;
          }
          Int32 result;
          // Combining happens only if all three resolved values are nonzero. wuyxbj pairs each
          // base field with its resolved value, and wuyxej folds the results left to right with
          // the same third argument.
          if (first != 0 && second != 0 && third != 0)
          {
            result = wuyxej(wuyxej(wuyxbj(emrrzn.ucgmxt, first), wuyxbj(emrrzn.ucgmxu, second), maflmp.lhgapx(221579)), wuyxbj(emrrzn.ucgmxv, third), maflmp.lhgapx(221579));
          }
          else
          {
            result = maflmq.lhgaqa(1);
          }
          // When emrrzn.ucgmyq matches, ucgmyh is folded into whichever result was chosen above.
          if ((Int32) emrrzn.ucgmyq == maflmq.lhgaqa(5))
          {
            result = wuyxej(result, emrrzn.ucgmyh, maflmp.lhgapx(221579));
          }
          return result;
        }
        public Object wuyxgz()
        {
          return emrrzy;
        }
        public Object wuyxha(Object value)
        {
          // Returning the replaced value lets a caller restore it later.
          Object previous = emrrzy;
          emrrzy = value;
          return previous;
        }
        public Int32 wuyxhb()
        {
          return emrrzk;
        }
        public Int32 wuyxhc(Int32 value)
        {
          Int32 previous = emrrzk;
          emrrzk = value;
          return previous;
        }
        public Boolean wuyxhd()
        {
          // The test passes only if every bit of the mask is set in emrrzl, not just some of them.
          return ((Int32) emrrzl & maflmq.lhgaqa(969)) == maflmq.lhgaqa(969);
        }
        public Boolean wuyxhe()
        {
          return ((Int32) emrrzl & maflmq.lhgaqa(871)) == maflmq.lhgaqa(871);
        }
        public Boolean wuyxhf()
        {
          return ((Int32) emrrzl & maflmq.lhgaqa(2189)) == maflmq.lhgaqa(2189);
        }
        public Boolean wuyxhg()
        {
          return wuywzf((mafgcb) maflmq.lhgaqa(0));
        }
        public Boolean wuyxhh()
        {
          return emrsaf.tndmfa == maflmq.lhgaqa(3145);
        }
        public mafgdc wuyxhi()
        {
          return emrsay;
        }
        public Int32 wuyxhj()
        {
          return emrrzo;
        }
        public Int16 wuyxhk()
        {
          return emrsai;
        }
        public Int64 wuyxhm()
        {
          return (Int64) emrrzm;
        }
        public Int32 wuyxhn()
        {
          return emrrzp;
        }
        public Int32 wuyxho()
        {
          return emrrzq;
        }
        public Boolean wuyxhv()
        {
          return (Int64) emrsab == maflmq.lhgaqa(1);
        }
        public Boolean wuyxhx(Int64 value)
        {
          // The cast keeps the bit pattern, so a negative value is stored as a large unsigned
          // number.
          emrsab = (UInt64) value;
          emrsae = (Int16) maflmq.lhgaqa(1);
          return wuyxgg();
        }
      }
    }
  }
}
