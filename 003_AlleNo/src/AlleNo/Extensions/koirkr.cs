/*
 * The one-argument constructor wraps detail between two fixed strings; the inner-exception
 * constructor uses detail unchanged.
 */
using System;

namespace AlleNo.Extensions
{
    internal class koirkr : koirkj
    {
        public koirkr(string detail) : 
            base(koirlz.kqgmhs(22960) + detail + koirlz.kqgmhs(23005))
        {
        }

        public koirkr(string detail, Exception inner) : base(detail, inner)
        {
        }
    }
}
