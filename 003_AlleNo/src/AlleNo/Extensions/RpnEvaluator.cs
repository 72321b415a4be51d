using System;
using System.Security.Permissions;
using System.Security;
using System.Collections;

namespace AlleNo.Extensions
{
    /// <summary>Evaluates postfix arithmetic expressions with indexed variables.</summary>
    internal static class RpnEvaluator
    {
        #region --------------- Class Methods  ---------------

        public static double Evaluate(string expression, double[] variables)
        {
            string[] items = expression.Trim().Split(new char[] { (char)gfviii.cnjjhw(31) });
            Stack stack = new Stack();

            foreach (string itemLoop in items)
            {
                string item = itemLoop;
                if (Char.IsDigit(item[gfviii.cnjjhw(1)]))
                {
                    stack.Push(double.Parse(item, System.Globalization.CultureInfo.InvariantCulture));
                }
                else if (item[gfviii.cnjjhw(1)] == gfviii.cnjjhw(1541))
                {
                    int x = int.Parse(item.Substring(gfviii.cnjjhw(0)));
                    stack.Push(variables[x]);
                }
                else
                {
                    double y = (double)stack.Pop();
                    if (item == gfviil.cnjjig("", 0xE48A))
                        stack.Push((double)stack.Pop() + y);
                    else if (item == gfviil.cnjjig("", 0xEA92))
                        stack.Push((double)stack.Pop() - y);
                    else if (item == gfviil.cnjjig("", 0xE0A4))
                        stack.Push((double)stack.Pop() * y);
                    else if (item == gfviil.cnjjig("", 0xE117))
                        stack.Push((double)stack.Pop() / y);
                    else if (item == gfviil.cnjjig("", 0xEF66))
                        stack.Push(Math.Sin(y));
                    else if (item == gfviil.cnjjig("", 0xE68B))
                        stack.Push(Math.Cos(y));
                    else if (item == gfviil.cnjjig("", 0xE215))
                        stack.Push(Math.Log(y));
                    else if (item == gfviil.cnjjig("", 0xE18F))
                        stack.Push(Math.Exp(y));
                    else if (item == gfviil.cnjjig("", 0xE750))
                        stack.Push(Math.Sqrt(y));
                    else
                        throw new ArgumentException(gfviil.cnjjig("", 0xE332) + item);
                }
            }

            if (stack.Count != gfviii.cnjjhw(0)) throw new ArgumentException(gfviil.cnjjig("", 0xE867));

            return (double)stack.Pop();
        }
        #endregion
    }
}
