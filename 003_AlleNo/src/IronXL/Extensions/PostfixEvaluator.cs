/*
 * Evaluates a postfix expression whose tokens are separated by single spaces, using a stack of
 * doubles. Numbers and $n variable references push values. The binary operators pop the right
 * operand first and then the left one, while sin, cos, log, exp and sqrt replace the top value
 * with their result.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    static class PostfixEvaluator
    {
        public static double Evaluate(string expression, double[] variables)
        {
            String trimmed = expression.Trim();

            // Two spaces in a row produce an empty token, and reading token[0] on it throws
            // IndexOutOfRangeException.
            String[] tokens = trimmed.Split(' ');

            Stack stack = new Stack();

            for (int i = 0; i < tokens.Length; i++)
            {
                String token = tokens[i];

                // Only a leading digit counts as a number, and the invariant culture makes the
                // decimal separator a dot whatever the thread's culture is.
                if (Char.IsDigit(token[0]))
                {
                    stack.Push(double.Parse(token, System.Globalization.CultureInfo.InvariantCulture));
                    continue;
                }
                else if (token[0] == '$')
                {
                    // $n pushes variables[n], so an index outside the array throws.
                    int index = int.Parse(token.Substring(1));
                    stack.Push(variables[index]);
                    continue;
                }

                // Example: "3 $0 *" with variables {2} pushes 3 and 2, then pops 2 here and 3
                // below, and pushes 6.
                double operand = (double)stack.Pop();

                switch (token)
                {
                    case "+":
                        stack.Push((double)stack.Pop() + operand);
                        break;
                    case "-":
                        stack.Push((double)stack.Pop() - operand);
                        break;
                    case "*":
                        stack.Push((double)stack.Pop() * operand);
                        break;
                    case "/":
                        stack.Push((double)stack.Pop() / operand);
                        break;
                    case "sin":
                        stack.Push(Math.Sin(operand));
                        break;
                    case "cos":
                        stack.Push(Math.Cos(operand));
                        break;
                    case "log":
                        stack.Push(Math.Log(operand));
                        break;
                    case "exp":
                        stack.Push(Math.Exp(operand));
                        break;
                    case "sqrt":
                        stack.Push(Math.Sqrt(operand));
                        break;

                    default:
                        throw new ArgumentException("Unknow operator: '" + token);
                }
            }

            // Exactly one value must remain: extra operands or an operator without enough operands
            // end in an exception.
            if (stack.Count != 1) throw new ArgumentException("Syntax error, count=");

            return (double)stack.Pop();
        }
    }
}
