using System;
using System.Collections;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Evaluates space-separated postfix tokens against a variable array.
    /// </summary>
    internal static class PostfixEvaluator
    {
        public static double Evaluate(string expression, double[] variables)
        {
            var stack = new System.Collections.Stack();
            foreach (var token in expression.Trim().Split(new[] { (char)pymsha.mckicj(31) }))
            {
                // Tokens starting with a digit are numeric literals, read with the invariant culture.
                if (char.IsDigit(token[pymsha.mckicj(1)])) { stack.Push(double.Parse(token, System.Globalization.CultureInfo.InvariantCulture)); continue; }
                // Variable tokens take their index from the rest of the token; an index outside
                // variables throws.
                if (token[pymsha.mckicj(1)] == pymsha.mckicj(362)) { stack.Push(variables[int.Parse(token.Substring(pymsha.mckicj(0)))]); continue; }
                // The top of the stack is the right operand; binary operators pop the left one
                // next, unary functions use only this value.
                var operand = (double)stack.Pop();
                if (token == pymsgz.mckicg(402170)) stack.Push((double)stack.Pop() + operand);
                else if (token == pymsgz.mckicg(402172)) stack.Push((double)stack.Pop() - operand);
                else if (token == pymsgz.mckicg(402174)) stack.Push((double)stack.Pop() * operand);
                else if (token == pymsgz.mckicg(402160)) stack.Push((double)stack.Pop() / operand);
                else if (token == pymsgz.mckicg(402162)) stack.Push(System.Math.Sin(operand));
                else if (token == pymsgz.mckicg(402166)) stack.Push(System.Math.Cos(operand));
                else if (token == pymsgz.mckicg(402154)) stack.Push(System.Math.Log(operand));
                else if (token == pymsgz.mckicg(402157)) stack.Push(System.Math.Exp(operand));
                else if (token == pymsgz.mckicg(402145)) stack.Push(System.Math.Sqrt(operand));
                else throw new System.ArgumentException(pymsgz.mckicg(402150) + token);
            }
            // Exactly one value must remain, otherwise the expression had too many operands.
            if (stack.Count != pymsha.mckicj(0)) throw new System.ArgumentException(pymsgz.mckicg(402125));
            return (double)stack.Pop();
        }
    }
}
