/*
 * Turns a lambda tree made of this library's own node types into a System.Linq.Expressions tree.
 * ramouc visits the lambda's parameter part and then its body. yjlprl sorts each expression node
 * by its kind, builds the matching Expression through a Convert helper, and wraps it in a
 * ConvertedExpression so the result can pass back through the visitor's node-typed return. Nested
 * operands skip the visitor and go straight to ConvertNode, which uses the same dispatch, looks up
 * reference nodes in the variables map, and walks pair chains for argument lists. Methods and
 * properties are matched again on the runtime declaring type by parameter types, and unsupported
 * node shapes throw the exception built by yexnzx.ubsosf.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace IronXL.Extensions
{
    sealed partial class yexnzy : yexofx
    {
        /// <summary>
        /// Maps an expression node to the Expression already built for it. ConvertNode answers
        /// every reference node from this map, so the entry must exist before the reference is
        /// converted, or the dictionary indexer throws KeyNotFoundException.
        /// </summary>
        readonly Dictionary<yexoen, Expression> variables;

        /// <summary>
        /// Expressions passed in by the caller of ramouc, kept for the whole conversion of one
        /// lambda.
        /// </summary>
        readonly Expression[] arguments;

        /// <summary>
        /// Supplies fvevge and fvevgg, which ResolveMethod and ResolveProperty call before matching
        /// members by their parameter types.
        /// </summary>
        readonly yexogs context;

        int nestingDepth;

        /// <summary>
        /// Each conversion uses a new instance, so the variables map starts empty for every lambda.
        /// </summary>
        private yexnzy(yexogs context, Expression[] arguments)
        {
            this.context = context;
            variables = new Dictionary<yexoen, Expression>();
            this.arguments = arguments;
        }

        /// <summary>
        /// Expects node to be a lambda node; any other node type fails the cast. The parameter part
        /// is visited before the body, and its result is thrown away. The body's visit must come
        /// back as a ConvertedExpression; if the visitor returns anything else, for example the
        /// node itself when its kind is None, the as cast gives null and reading Result throws.
        /// </summary>
        public static Expression ramouc(yexogs context, yexoew node, Expression[] arguments)
        {
            yexoek lambda;
            yexoen body;
            ConvertedExpression converted;
            yexnzy converter = new yexnzy(context, arguments);
            lambda = (yexoek)node;
            converter.qwqtri(lambda.ghigek);
            body = (yexoen)lambda.ghigel;
            converted = converter.qwqtri(body) as ConvertedExpression;
            return converted.Result;
        }

        /// <summary>
        /// Entry point for each expression node the visitor reaches; it returns the node's
        /// converted form, not the node itself.
        /// </summary>
        protected override yexoew yjlprl(yexoen the)
        {
            // Nodes of kind None are passed through unchanged and are not converted.
            if (the.xlofns == yexocl.None)
                return the;
            Expression converted;
            switch (the.xlofns)
            {
                // A quote is not wrapped again; the visitor's result for the head of its operand
                // pair is returned as is.
                case yexocl.Quote:
                    return VisitOperand(the);
                case yexocl.Call:
                    converted = ConvertCall(the);
                    break;
                case yexocl.ArrayAccess:
                case yexocl.ArrayIndex:
                    converted = ConvertArrayIndex(the);
                    break;
                case yexocl.Convert:
                case yexocl.ConvertWithMethod:
                case yexocl.ConvertChecked:
                case yexocl.ConvertCheckedWithMethod:
                    converted = ConvertConversion(the);
                    break;
                case yexocl.Property:
                    converted = ConvertProperty(the);
                    break;
                case yexocl.Field:
                    converted = ConvertField(the);
                    break;
                case yexocl.Invoke:
                    converted = ConvertInvoke(the);
                    break;
                case yexocl.Lambda:
                    converted = ramoui(the);
                    break;
                case yexocl.Add:
                case yexocl.AddChecked:
                case yexocl.And:
                case yexocl.AndAlso:
                case yexocl.Divide:
                case yexocl.Equal:
                case yexocl.ExclusiveOr:
                case yexocl.GreaterThan:
                case yexocl.GreaterThanOrEqual:
                case yexocl.LeftShift:
                case yexocl.LessThan:
                case yexocl.LessThanOrEqual:
                case yexocl.Modulo:
                case yexocl.Multiply:
                case yexocl.MultiplyChecked:
                case yexocl.NotEqual:
                case yexocl.Or:
                case yexocl.OrElse:
                case yexocl.RightShift:
                case yexocl.Subtract:
                case yexocl.SubtractChecked:
                    converted = ramoul(the);
                    break;
                case yexocl.AddWithMethod:
                case yexocl.AddCheckedWithMethod:
                case yexocl.AndWithMethod:
                case yexocl.AndAlsoWithMethod:
                case yexocl.DivideWithMethod:
                case yexocl.EqualWithMethod:
                case yexocl.ExclusiveOrWithMethod:
                case yexocl.GreaterThanWithMethod:
                case yexocl.GreaterThanOrEqualWithMethod:
                case yexocl.LeftShiftWithMethod:
                case yexocl.LessThanWithMethod:
                case yexocl.LessThanOrEqualWithMethod:
                case yexocl.ModuloWithMethod:
                case yexocl.MultiplyWithMethod:
                case yexocl.MultiplyCheckedWithMethod:
                case yexocl.NotEqualWithMethod:
                case yexocl.OrWithMethod:
                case yexocl.OrElseWithMethod:
                case yexocl.RightShiftWithMethod:
                case yexocl.SubtractWithMethod:
                case yexocl.SubtractCheckedWithMethod:
                    converted = ConvertBinary(the);
                    break;
                case yexocl.Negate:
                case yexocl.NegateChecked:
                case yexocl.Not:
                    converted = ConvertUnary(the);
                    break;
                case yexocl.UnaryPlusWithMethod:
                case yexocl.NegateWithMethod:
                case yexocl.NegateCheckedWithMethod:
                case yexocl.NotWithMethod:
                    converted = ConvertUnaryWithMethod(the);
                    break;
                case yexocl.Constant:
                    converted = ConvertConstant(the);
                    break;
                case yexocl.Assign:
                    converted = ConvertAssign(the);
                    break;
                default:
                    throw yexnzx.ubsosf();
            }
            // Wrapping lets a LINQ Expression travel through qwqtri, whose return type is a node;
            // ramouc takes it back out through Result.
            return new ConvertedExpression(converted);
        }

        private yexoew VisitOperand(yexoen node)
        {
            return qwqtri(((yexoff)node.xlofnu).voitqg);
        }

        /// <summary>
        /// The operand is a pair: its head is the instance and its tail is either a pair of method
        /// and argument list, or the method alone for a call with no arguments, which gives an
        /// empty argument array.
        /// </summary>
        private Expression ConvertCall(yexoen node)
        {
            yexoff operands = (yexoff)node.xlofnu;
            yexofi methodNode;
            yexoeh argumentNodes;
            yexoff methodAndArguments = operands.voitqh as yexoff;
            if (methodAndArguments != null)
            {
                methodNode = (yexofi)methodAndArguments.voitqg;
                argumentNodes = (yexoeh)methodAndArguments.voitqh;
            }
            else
            {
                methodNode = (yexofi)operands.voitqh;
                argumentNodes = null;
            }
            // Arguments are converted before the null check, so an argument that fails to convert
            // throws before a missing method is reported.
            Expression instance = null;
            MethodInfo method = ResolveMethod(methodNode);
            Expression[] argumentExpressions = ConvertNodes(argumentNodes);
            if (method == null)
                throw yexnzx.ubsosf();
            // The instance is converted only for instance methods; static calls get a null
            // instance, as Expression.Call requires.
            if (!method.IsStatic)
                instance = ConvertNode(((yexoff)node.xlofnu).voitqg);
            return Expression.Call(instance, method, argumentExpressions);
        }

        /// <summary>
        /// The head of the operand pair is the array. ArrayIndex stores a single index node in the
        /// tail, while ArrayAccess stores a list of indexes, one per dimension.
        /// </summary>
        private Expression ConvertArrayIndex(yexoen node)
        {
            yexoff operands = (yexoff)node.xlofnu;
            Expression[] indexes;
            Expression array = ConvertNode(operands.voitqg);
            if (node.xlofns == yexocl.ArrayIndex)
                indexes = new[] { ConvertNode(operands.voitqh) };
            else
                indexes = ConvertNodes((yexoeh)operands.voitqh);
            return Expression.ArrayAccess(array, indexes);
        }

        /// <summary>
        /// Plain conversions use a pair of operand and target type. The WithMethod kinds nest a
        /// further pair of target type and conversion method in the tail.
        /// </summary>
        private Expression ConvertConversion(yexoen node)
        {
            Expression operand;
            Type targetType;
            yexocl kind = node.xlofns;
            if (kind == yexocl.ConvertWithMethod || kind == yexocl.ConvertCheckedWithMethod)
            {
                yexoff operands = (yexoff)node.xlofnu;
                operand = ConvertNode(operands.voitqg);
                yexoff typeAndMethod = (yexoff)operands.voitqh;
                targetType = ((yexofr)typeAndMethod.voitqg).xxpfvb.xxdtgz.ryuqvz;
                // If the target is the by-ref form of the operand's own type (an int operand with
                // target int&), the operand is returned as is and no conversion node is made.
                if (operand.Type.MakeByRefType() == targetType)
                    return operand;
                MethodInfo method = ResolveMethod((yexofi)typeAndMethod.voitqh);
                if (kind == yexocl.ConvertWithMethod)
                    return Expression.Convert(operand, targetType, method);
                return Expression.ConvertChecked(operand, targetType, method);
            }
            yexoff plainOperands = (yexoff)node.xlofnu;
            operand = ConvertNode(plainOperands.voitqg);
            targetType = ((yexofr)plainOperands.voitqh).xxpfvb.xxdtgz.ryuqvz;
            if (operand.Type.MakeByRefType() == targetType)
                return operand;
            // The Unbox flag on the node takes priority over the Convert or ConvertChecked kind.
            if ((((yexoew)node).lnpaqc & yexobu.Unbox) != 0)
                return Expression.Unbox(operand, targetType);
            if (kind == yexocl.Convert)
                return Expression.Convert(operand, targetType);
            return Expression.ConvertChecked(operand, targetType);
        }

        /// <summary>
        /// The head is the instance and the tail is either a pair of property and index list, for
        /// an indexer, or the property alone. Both parts are read with as casts, so a node of the
        /// wrong shape reaches ResolveProperty as null rather than failing here.
        /// </summary>
        private Expression ConvertProperty(yexoen node)
        {
            yexoff operands = (yexoff)node.xlofnu;
            yexoew instance = operands.voitqg;
            yexoew rest = operands.voitqh;
            yexofm propertyNode;
            yexoeh indexNodes;
            yexoff propertyAndIndexes = rest as yexoff;
            if (propertyAndIndexes != null)
            {
                propertyNode = propertyAndIndexes.voitqg as yexofm;
                indexNodes = propertyAndIndexes.voitqh as yexoeh;
            }
            else
            {
                propertyNode = rest as yexofm;
                indexNodes = null;
            }
            PropertyInfo property = ResolveProperty(propertyNode);
            if (property == null)
                throw yexnzx.ubsosf();
            // With an index list, the indexer overload of Expression.Property is used and each
            // index becomes an argument.
            if (indexNodes != null)
                return Expression.Property(ConvertNode(instance), property, ConvertNodes(indexNodes));
            return Expression.Property(ConvertNode(instance), property);
        }

        /// <summary>
        /// The tail holds the field node and the head holds the instance. A literal in the head
        /// converts to null, which Expression.Field takes as a static field access.
        /// </summary>
        private Expression ConvertField(yexoen node)
        {
            yexoff operands = (yexoff)node.xlofnu;
            yexofb fieldNode = (yexofb)operands.voitqh;
            FieldInfo field = fieldNode.gdqclo.yeyiob;
            Type declaringType = ((yexogo)fieldNode.gdqclo).ryuqvz;
            // A type that is neither generic nor nested is replaced by the FieldInfo's own
            // declaring type.
            if (!declaringType.IsGenericType && !declaringType.IsNested)
                declaringType = field.DeclaringType;
            // For a generic declaring type, the field is looked up again by name on that type so
            // the FieldInfo belongs to it. Only public instance fields are searched, so any other
            // field gives null here.
            if (declaringType.IsGenericType)
                field = declaringType.GetField(field.Name, BindingFlags.Public | BindingFlags.Instance);
            return Expression.Field(ConvertNode(operands.voitqg), field);
        }

        /// <summary>
        /// The head is the delegate-typed expression. A tail that is not a list gives null, which
        /// ConvertNodes turns into an empty argument array.
        /// </summary>
        private Expression ConvertInvoke(yexoen node)
        {
            yexoff operands = (yexoff)node.xlofnu;
            return Expression.Invoke(ConvertNode(operands.voitqg), ConvertNodes(operands.voitqh as yexoeh));
        }

        /// <summary>
        /// The head gives the value and the tail's type node gives the declared type, so a null
        /// value still carries a concrete type.
        /// </summary>
        private Expression ConvertConstant(yexoen node)
        {
            yexoff operands = (yexoff)node.xlofnu;
            object value = EvaluateConstant(operands.voitqg);
            return Expression.Constant(value, ((yexofr)operands.voitqh).xxpfvb.xxdtgz.ryuqvz);
        }

        /// <summary>
        /// The target comes from the head and the value from the tail; the target is converted
        /// first.
        /// </summary>
        private Expression ConvertAssign(yexoen node)
        {
            yexoff operands = (yexoff)node.xlofnu;
            Expression left = ConvertNode(operands.voitqg);
            Expression right = ConvertNode(operands.voitqh);
            return Expression.Assign(left, right);
        }

        /// <summary>
        /// The operands are nested as (left, (right, rest)), where rest is either a pair of lift
        /// literal and operator method, or the method alone. Only the comparison kinds pass
        /// liftToNull on.
        /// </summary>
        private Expression ConvertBinary(yexoen node)
        {
            yexoff operands = (yexoff)node.xlofnu;
            bool liftToNull = false;
            Expression left = ConvertNode(operands.voitqg);
            // The right operand is read before operands is moved to the inner pair, because the
            // next line replaces the outer pair.
            Expression right = ConvertNode(((yexoff)operands.voitqh).voitqg);
            operands = (yexoff)operands.voitqh;
            MethodInfo method;
            yexoff liftAndMethod = operands.voitqh as yexoff;
            if (liftAndMethod != null)
            {
                yexoeu liftLiteral = (yexoeu)liftAndMethod.voitqg;
                method = ResolveMethod((yexofi)liftAndMethod.voitqh);
                yexoax liftValue = liftLiteral.yetdjb;
                // Only a raw literal value of exactly 1 sets liftToNull; any other value leaves it
                // false.
                liftToNull = liftValue.lnbwfb == 1;
            }
            else
            {
                method = ResolveMethod((yexofi)operands.voitqh);
            }
            switch (node.xlofns)
            {
                case yexocl.AddWithMethod:
                    return Expression.Add(left, right, method);
                case yexocl.AddCheckedWithMethod:
                    return Expression.AddChecked(left, right, method);
                case yexocl.AndWithMethod:
                    return Expression.And(left, right, method);
                case yexocl.AndAlsoWithMethod:
                    return Expression.AndAlso(left, right, method);
                case yexocl.DivideWithMethod:
                    return Expression.Divide(left, right, method);
                case yexocl.EqualWithMethod:
                    return Expression.Equal(left, right, liftToNull, method);
                case yexocl.ExclusiveOrWithMethod:
                    return Expression.ExclusiveOr(left, right, method);
                case yexocl.GreaterThanWithMethod:
                    return Expression.GreaterThan(left, right, liftToNull, method);
                case yexocl.GreaterThanOrEqualWithMethod:
                    return Expression.GreaterThanOrEqual(left, right, liftToNull, method);
                case yexocl.LeftShiftWithMethod:
                    return Expression.LeftShift(left, right, method);
                case yexocl.LessThanWithMethod:
                    return Expression.LessThan(left, right, liftToNull, method);
                case yexocl.LessThanOrEqualWithMethod:
                    return Expression.LessThanOrEqual(left, right, liftToNull, method);
                case yexocl.ModuloWithMethod:
                    return Expression.Modulo(left, right, method);
                case yexocl.MultiplyWithMethod:
                    return Expression.Multiply(left, right, method);
                case yexocl.MultiplyCheckedWithMethod:
                    return Expression.MultiplyChecked(left, right, method);
                case yexocl.NotEqualWithMethod:
                    return Expression.NotEqual(left, right, liftToNull, method);
                case yexocl.OrWithMethod:
                    return Expression.Or(left, right, method);
                case yexocl.OrElseWithMethod:
                    return Expression.OrElse(left, right, method);
                case yexocl.RightShiftWithMethod:
                    return Expression.RightShift(left, right, method);
                case yexocl.SubtractWithMethod:
                    return Expression.Subtract(left, right, method);
                case yexocl.SubtractCheckedWithMethod:
                    return Expression.SubtractChecked(left, right, method);
                default:
                    throw yexnzx.ubsosf();
            }
        }

        /// <summary>
        /// Used only for the kinds without an operator method. Here the node's operand is the
        /// single operand itself, not a pair.
        /// </summary>
        private Expression ConvertUnary(yexoen node)
        {
            yexocl kind = node.xlofns;
            Expression operand = ConvertNode(node.xlofnu);
            if (kind == yexocl.Negate)
                return Expression.Negate(operand);
            if (kind == yexocl.NegateChecked)
                return Expression.NegateChecked(operand);
            if (kind == yexocl.Not)
                return Expression.Not(operand);
            throw yexnzx.ubsosf();
        }

        /// <summary>
        /// The operand pair is (operand, operator method); the kind picks which Expression factory
        /// gets the method.
        /// </summary>
        private Expression ConvertUnaryWithMethod(yexoen node)
        {
            yexoff operands;
            Expression operand;
            MethodInfo method;
            operands = (yexoff)node.xlofnu;
            operand = ConvertNode(operands.voitqg);
            method = ResolveMethod((yexofi)operands.voitqh);
            switch (node.xlofns)
            {
                case yexocl.NotWithMethod:
                    return Expression.Not(operand, method);
                case yexocl.NegateWithMethod:
                    return Expression.Negate(operand, method);
                case yexocl.UnaryPlusWithMethod:
                    return Expression.UnaryPlus(operand, method);
                case yexocl.NegateCheckedWithMethod:
                    return Expression.NegateChecked(operand, method);
                default:
                    throw yexnzx.ubsosf();
            }
        }

        /// <summary>
        /// Converts nested nodes straight to Expression with no wrapper; it is the form the Convert
        /// helpers use on their operands. Its dispatch matches yjlprl, without the None and Quote
        /// kinds and with NewArrayInit added.
        /// </summary>
        private Expression ConvertNode(yexoew node)
        {
            yexofp reference = node as yexofp;
            // A reference node stands for an expression node already converted; the stored
            // Expression is returned as is, so that Expression can appear at more than one place
            // in the result tree.
            if (reference != null)
                return variables[(yexoen)reference.peyang];
            // A literal in operand position converts to null. That is how instance slots for
            // static fields and properties end up empty.
            if (node is yexoeu)
                return null;
            yexoen expression = (yexoen)node;
            switch (expression.xlofns)
            {
                case yexocl.Call:
                    return ConvertCall(expression);
                case yexocl.ArrayAccess:
                case yexocl.ArrayIndex:
                    return ConvertArrayIndex(expression);
                case yexocl.Convert:
                case yexocl.ConvertWithMethod:
                case yexocl.ConvertChecked:
                case yexocl.ConvertCheckedWithMethod:
                    return ConvertConversion(expression);
                case yexocl.Property:
                    return ConvertProperty(expression);
                case yexocl.Field:
                    return ConvertField(expression);
                case yexocl.Invoke:
                    return ConvertInvoke(expression);
                case yexocl.Lambda:
                    return ramoui(expression);
                // The operand pair is (element type, element list); each element is converted in
                // order.
                case yexocl.NewArrayInit:
                {
                    yexoff operands = (yexoff)expression.xlofnu;
                    return Expression.NewArrayInit(((yexofr)operands.voitqg).xxpfvb.xxdtgz.ryuqvz, ConvertNodes((yexoeh)operands.voitqh));
                }
                case yexocl.Add:
                case yexocl.AddChecked:
                case yexocl.And:
                case yexocl.AndAlso:
                case yexocl.Divide:
                case yexocl.Equal:
                case yexocl.ExclusiveOr:
                case yexocl.GreaterThan:
                case yexocl.GreaterThanOrEqual:
                case yexocl.LeftShift:
                case yexocl.LessThan:
                case yexocl.LessThanOrEqual:
                case yexocl.Modulo:
                case yexocl.Multiply:
                case yexocl.MultiplyChecked:
                case yexocl.NotEqual:
                case yexocl.Or:
                case yexocl.OrElse:
                case yexocl.RightShift:
                case yexocl.Subtract:
                case yexocl.SubtractChecked:
                    return ramoul(expression);
                case yexocl.AddWithMethod:
                case yexocl.AddCheckedWithMethod:
                case yexocl.AndWithMethod:
                case yexocl.AndAlsoWithMethod:
                case yexocl.DivideWithMethod:
                case yexocl.EqualWithMethod:
                case yexocl.ExclusiveOrWithMethod:
                case yexocl.GreaterThanWithMethod:
                case yexocl.GreaterThanOrEqualWithMethod:
                case yexocl.LeftShiftWithMethod:
                case yexocl.LessThanWithMethod:
                case yexocl.LessThanOrEqualWithMethod:
                case yexocl.ModuloWithMethod:
                case yexocl.MultiplyWithMethod:
                case yexocl.MultiplyCheckedWithMethod:
                case yexocl.NotEqualWithMethod:
                case yexocl.OrWithMethod:
                case yexocl.OrElseWithMethod:
                case yexocl.RightShiftWithMethod:
                case yexocl.SubtractWithMethod:
                case yexocl.SubtractCheckedWithMethod:
                    return ConvertBinary(expression);
                case yexocl.Negate:
                case yexocl.NegateChecked:
                case yexocl.Not:
                    return ConvertUnary(expression);
                case yexocl.UnaryPlusWithMethod:
                case yexocl.NegateWithMethod:
                case yexocl.NegateCheckedWithMethod:
                case yexocl.NotWithMethod:
                    return ConvertUnaryWithMethod(expression);
                case yexocl.Constant:
                    return ConvertConstant(expression);
                case yexocl.Assign:
                    return ConvertAssign(expression);
            }
            throw yexnzx.ubsosf();
        }

        /// <summary>
        /// Unwraps the node until it reaches a value: a type node gives a Type, a method node gives
        /// a MethodInfo, a literal gives its raw value, and a default node is followed along its
        /// chain. Any other node throws.
        /// </summary>
        private object EvaluateConstant(yexoew node)
        {
            yexofy defaultNode;
            while (true)
            {
                // Wrapper nodes are peeled off in the loop rather than by recursion, however deep
                // they nest.
                yexoeo wrapper = node as yexoeo;
                if (wrapper != null)
                {
                    node = wrapper.wlitdm;
                    continue;
                }
                yexofr typeNode = node as yexofr;
                if (typeNode != null)
                    return typeNode.xxpfvb.xxdtgz.ryuqvz;
                yexofi methodNode = node as yexofi;
                if (methodNode != null)
                    return ResolveMethod(methodNode);
                yexoeu literal = node as yexoeu;
                if (literal != null)
                {
                    yexoax raw = literal.yetdjb;
                    // The first type test on the literal's type yields null and ignores the raw
                    // value. The second returns the raw value boxed as an enum of that type.
                    if (node.xxdtgz.pgfgpe())
                        return null;
                    object value = raw.lnbwfb;
                    if (node.xxdtgz.pgfgqy())
                        return Enum.ToObject(node.xxdtgz.ryuqvz, value);
                    return value;
                }
                // A default node points to its next node. When that link is null, the loop ends
                // and the last default node's type gives the value.
                defaultNode = node as yexofy;
                if (defaultNode == null)
                    throw yexnzx.ubsosf();
                node = defaultNode.niygxr;
                if (node == null)
                    break;
            }
            // Activator.CreateInstance gives a zero-initialized value for a value type; for a
            // reference type it calls the parameterless constructor.
            return System.Activator.CreateInstance(defaultNode.xxdtgz.ryuqvz);
        }

        /// <summary>
        /// A null list gives an empty array, never null, so Expression factories always receive an
        /// array.
        /// </summary>
        private Expression[] ConvertNodes(yexoeh nodes)
        {
            List<Expression> list = new List<Expression>();
            if (nodes == null)
                return list.ToArray();
            yexoew rest = nodes.egptlb;
            while (rest != null)
            {
                yexoew item;
                // Each list is a chain of pairs whose last element sits alone in the tail. For
                // example (a, (b, c)) yields [a, b, c], and a lone node yields a one-element
                // array.
                yexoff pair = rest as yexoff;
                if (pair != null)
                {
                    item = pair.voitqg;
                    rest = pair.voitqh;
                }
                else
                {
                    item = rest;
                    rest = null;
                }
                list.Add(ConvertNode(item));
            }
            return list.ToArray();
        }

        /// <summary>
        /// Finds the runtime MethodInfo for a method node. It scans the methods of the declaring
        /// type for candidates that yexoaf.efhaks pairs with the stored method, then returns the
        /// first one whose leading parameter types match those reported by the context. Generic
        /// methods are closed over the node's type arguments before they are returned.
        /// </summary>
        private MethodInfo ResolveMethod(yexofi methodNode)
        {
            yexogb declaringSymbol = ((yexogy)methodNode.eitosp).lvwtde;
            yexodf info = methodNode.eitosp.zvj();
            MethodInfo method = info.yeyipg as MethodInfo;
            Type declaringType = ((yexogo)declaringSymbol).ryuqvz;
            context.fvevge(info.yeyiot, declaringSymbol, info.yeyiph);
            yexogp parameterTypes = context.fvevgg(((yexode)info).hktdts, declaringSymbol, info.yeyiph);
            // A type that is neither generic nor nested is replaced by the stored method's
            // declaring type. A generic or nested type is searched as given by the symbol.
            if (!declaringType.IsGenericType && !declaringType.IsNested)
                declaringType = method.DeclaringType;
            // GetRuntimeMethods includes non-public and inherited methods, so the efhaks filter
            // and the parameter check decide among them.
            foreach (MethodInfo candidate in declaringType.GetRuntimeMethods())
            {
                if (!yexoaf.efhaks(candidate, method))
                    continue;
                bool matches = true;
                ParameterInfo[] parameters = candidate.GetParameters();
                // Only as many parameters as the context reported are compared. For example, with
                // two reported types, the candidate's first two parameters must each match.
                for (int i = 0; i < parameterTypes.roapeu; i++)
                {
                    if (!TypesMatch(parameters[i].ParameterType, parameterTypes[i].ryuqvz))
                    {
                        matches = false;
                        break;
                    }
                }
                if (!matches)
                    continue;
                if (candidate.IsGenericMethod)
                {
                    yexogp typeArguments = methodNode.eitosp.lkfyyi;
                    // A null type-argument list counts as zero, so MakeGenericMethod receives an
                    // empty array.
                    int count = typeArguments == null ? 0 : typeArguments.roapeu;
                    Type[] types = new Type[count];
                    if (count > 0)
                    {
                        for (int i = 0; i < methodNode.eitosp.lkfyyi.roapeu; i++)
                            types[i] = methodNode.eitosp.lkfyyi[i].ryuqvz;
                    }
                    return candidate.MakeGenericMethod(types);
                }
                return candidate;
            }
            throw yexnzx.ubsosf();
        }

        /// <summary>
        /// Does the same as ResolveMethod for properties. It searches public, non-public, instance
        /// and static properties of the declaring type, and the first candidate that passes efhaks
        /// and the parameter check wins.
        /// </summary>
        private PropertyInfo ResolveProperty(yexofm propertyNode)
        {
            yexogb declaringSymbol = ((yexogy)propertyNode.ulfxlv).lvwtde;
            yexodm info = propertyNode.ulfxlv.zvk();
            Type declaringType = ((yexogo)declaringSymbol).ryuqvz;
            context.fvevge(info.yeyiot, declaringSymbol, null);
            PropertyInfo property = info.yeyipp;
            yexogp parameterTypes = context.fvevgg(((yexode)info).hktdts, declaringSymbol, null);
            if (!declaringType.IsGenericType && !declaringType.IsNested)
                declaringType = property.DeclaringType;
            PropertyInfo[] properties = declaringType.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            for (int i = 0; i < properties.Length; i++)
            {
                PropertyInfo candidate = properties[i];
                if (!yexoaf.efhaks(candidate, property))
                    continue;
                bool matches = true;
                // The setter's parameters are used when there is one, otherwise the getter's. For
                // an indexer this[int] the setter has (int, value) and the getter (int), so the
                // leading index types compare the same either way.
                ParameterInfo[] parameters = candidate.GetSetMethod(true) != null
                    ? candidate.GetSetMethod(true).GetParameters()
                    : candidate.GetGetMethod(true).GetParameters();
                for (int j = 0; j < parameterTypes.roapeu; j++)
                {
                    if (!TypesMatch(parameters[j].ParameterType, parameterTypes[j].ryuqvz))
                    {
                        matches = false;
                        break;
                    }
                }
                if (matches)
                    return candidate;
            }
            throw yexnzx.ubsosf();
        }

        /// <summary>
        /// Equal Type objects match at once; otherwise Type.IsEquivalentTo decides, which also
        /// accepts types the runtime treats as equivalent, as with embedded interop types.
        /// </summary>
        private bool TypesMatch(Type first, Type second)
        {
            return (first == second)
                ? true
                : first.IsEquivalentTo(second);
        }

        /// <summary>
        /// A visitor result that holds a built Expression. It is created with default flags because
        /// it never goes through the conversion switch itself.
        /// </summary>
        sealed class ConvertedExpression : yexoew
        {
            public readonly Expression Result;

            public ConvertedExpression(Expression result) : base(default(yexobu))
            {
                this.Result = result;
            }
        }
    }
}
