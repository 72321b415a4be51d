/*
 * Rewrites a tree of Formula nodes into a new tree in which each node becomes a call to a factory
 * method, so the result builds a description of the original at run time rather than computing it.
 * Rewrite creates a visitor bound to a workbook and a context and runs Transform. The base class
 * sends each node kind to one of the Transform overrides here, which transform their children
 * recursively and wrap them with CallFactory, NewArray, TypeOf and CreateConstant. Factory methods
 * are looked up by ExpressionOperator code and bound to one well-known type. Shared state is
 * currentLambda, saved and restored around each lambda, and the Replacement that
 * InitializeParameters writes onto each ParameterSymbol and later code reads back.
 */
namespace IronXL.Extensions
{
    internal sealed partial class CtTransformingFormulaVisitor : BaseTransformingFormulaVisitor
    {
        /// <summary>
        /// Supplies types, special and well-known types, the type factory and the table of factory
        /// methods. Set once by the constructor and never reassigned.
        /// </summary>
        private IEvaluationContext ctx;

        /// <summary>
        /// Creates every new node: constants, calls, method groups, argument lists, locals and
        /// member info nodes. ConvertArguments reads this field directly; everywhere else goes
        /// through Workbook().
        /// </summary>
        private IEvaluationWorkbook wb;

        /// <summary>
        /// The lambda whose body is being transformed, or null at the top level. TransformLambda
        /// checks it after restoring the outer value, so a non-null value there means the lambda
        /// sits inside another lambda.
        /// </summary>
        private LambdaFormula currentLambda;

        private bool experimental = false;

        /// <summary>
        /// Entry point. It builds a fresh visitor for each call, so currentLambda starts as null
        /// and no state carries over from an earlier rewrite.
        /// </summary>
        public static Formula Rewrite(Formula af, IEvaluationWorkbook a, IEvaluationContext b)
        {
            CtTransformingFormulaVisitor tv = new CtTransformingFormulaVisitor(a, b);
            tv.experimental = true;
            return tv.Transform(af);
        }

        private IEvaluationWorkbook Workbook()
        {
            return wb;
        }

        private IEvaluationContext Context()
        {
            return ctx;
        }

        /// <summary>
        /// Private, so instances come only from Rewrite.
        /// </summary>
        private CtTransformingFormulaVisitor(IEvaluationWorkbook w, IEvaluationContext c)
        {
            wb = w;
            ctx = c;
        }

        /// <summary>
        /// Every rewrite must produce a new node. If the base dispatch hands back the very instance
        /// it was given, no override handled that node kind, and that is treated as an impossible
        /// state.
        /// </summary>
        protected override Formula TransformExpression(Formula node)
        {
            Formula t = base.TransformExpression(node);
            if (ReferenceEquals(t, node))
            {
                throw ExceptionHelper.Unreachable();
            }

            return t;
        }

        /// <summary>
        /// The left side takes one of three shapes. A plain target is transformed as is. A property
        /// with no arguments goes through TransformPropertyAccess. An indexed property is built
        /// here as receiver, accessor info and argument array, the same shape as the indexed branch
        /// of TransformPropertyAccess. Both sides are then joined by operator 474.
        /// </summary>
        protected override Formula TransformAssignment(AssignmentFormula assignment)
        {
            Formula left;
            PropertyAccessFormula property = assignment.Left as PropertyAccessFormula;
            if (property == null)
            {
                left = Transform(assignment.Left);
            }
            else if (property.Arguments == null)
            {
                left = Transform(property);
            }
            else
            {
                // Unlike TransformPropertyAccess, this path transforms the receiver directly and
                // never swaps in a null constant for a static property.
                Formula receiver = Transform(property.Property.Receiver);
                Formula setter = Workbook().AccessorInfo(property.Property.GetSymbol(),
                    ((PropertyReference)property.Property).ContainingType);
                // The index arguments are transformed one by one in Expressions, then packed into
                // a one-dimensional array whose elements are of well-known kind 453.
                Formula arguments = NewArray(Expressions(property.Arguments), (TypeKind)ConstantPool.Value(453));
                left = CallFactory((ExpressionOperator)ConstantPool.Value(330), receiver, setter, arguments);
            }

            // The right side is transformed only after the left side, including any indexer
            // arguments.
            Formula right = Transform(assignment.Right);
            return CallFactory((ExpressionOperator)ConstantPool.Value(474), left, right);
        }

        /// <summary>
        /// A statement wrapper adds nothing of its own. It produces exactly the tree of the
        /// assignment it holds.
        /// </summary>
        protected override Formula TransformAssignmentStatement(AssignmentStatementFormula statement)
        {
            return Transform(statement.Assignment);
        }

        /// <summary>
        /// The right side is transformed before the left here, the reverse of TransformAssignment.
        /// Both end in the same operator-474 call.
        /// </summary>
        protected override Formula TransformSimpleAssignment(SimpleAssignmentFormula assignment)
        {
            Formula right = Transform(assignment.Right);
            Formula left = Transform(assignment.Left);
            return CallFactory((ExpressionOperator)ConstantPool.Value(474), left, right);
        }

        /// <summary>
        /// Turns a lambda into a call to factory operator 46, whose return type is the generic
        /// expression type built over the lambda's delegate type. The steps must run in order.
        /// InitializeParameters sets each parameter's Replacement. TransformBody then reads those
        /// replacements through TransformParameter. CreateParameters collects the same replacements
        /// into an array. The parameter locals are declared around the result last.
        /// </summary>
        protected override Formula TransformLambda(LambdaFormula lambda)
        {
            // The outer lambda is saved so it can be restored once this lambda's body and
            // parameters are done.
            LambdaFormula outer = currentLambda;
            currentLambda = lambda;

            MethodSymbol factory = GetFactoryMethod((ExpressionOperator)ConstantPool.Value(46));
            TypeSymbol delegateType = lambda.DelegateType;
            // The generic expression type is constructed with one type argument, the lambda's
            // delegate type.
            TypeSymbol expressionType = Context().GenericExpressionType().Construct(1, new TypeSymbol[] { delegateType });
            NamedTypeSymbol builderType = Context().GetWellKnownType((TypeKind)ConstantPool.Value(453), true);
            MethodBinding binding = new MethodBinding(factory, builderType, expressionType);

            // This must run before TransformBody and CreateParameters, because both rely on the
            // Replacement it stores on each visible parameter. It returns null when the lambda has
            // no visible parameters.
            Formula locals = InitializeParameters(lambda);
            Formula body = TransformBody(lambda);
            Formula parameters = CreateParameters(lambda);
            Formula arguments = Workbook().Args(body, parameters);

            // The factory method's declared return type is made concrete by substituting the
            // binding's type map, so the call carries the constructed expression type rather than
            // an open generic one.
            TypeSymbol returnType = Context().TypeFactory().Substitute(binding.GetMethod().ReturnType,
                binding.GetContainingType(), binding.TypeMap);
            MethodGroup group = Workbook().MethodGroup(null, binding);
            CallFormula call = Workbook().Call((FormulaFlags)0, returnType, arguments, group, binding);
            // The tag is stamped by hand because this call is built directly rather than through
            // CallFactory, which would stamp it itself.
            call.OperatorTag = (ExpressionOperator)ConstantPool.Value(46);
            Formula result = call;

            // currentLambda is restored before the checks below, so the test at the end looks at
            // the enclosing lambda, not this one.
            currentLambda = outer;

            // Parameter initializers run before the factory call, so the call can use the locals
            // they set up.
            if (locals != null)
            {
                result = Workbook().Sequence(locals, result);
            }

            // Each visible parameter's local is declared around the whole result, including the
            // initializer sequence.
            result = DeclareParameters(lambda, result);
            // Only a lambda nested in another lambda gets the extra operator-1726 wrapping. A
            // top-level lambda is returned as built.
            if (currentLambda != null)
            {
                result = CallFactory((ExpressionOperator)ConstantPool.Value(1726), result);
            }

            return result;
        }

        /// <summary>
        /// A literal becomes a constant node boxed together with its type. CreateConstant covers
        /// the object-typed and other cases.
        /// </summary>
        protected override Formula TransformLiteral(LiteralFormula literal)
        {
            return CreateConstant(literal);
        }

        /// <summary>
        /// Inside a lambda, InitializeParameters has already stored a local on the parameter, and
        /// every use is redirected to that local. A parameter with no replacement becomes a plain
        /// workbook parameter node.
        /// </summary>
        protected override Formula TransformParameter(ParameterFormula parameter)
        {
            if (parameter.Parameter.Replacement != null)
            {
                return parameter.Parameter.Replacement;
            }

            return Workbook().Parameter(parameter);
        }

        /// <summary>
        /// A field read becomes operator 1175 over a receiver and a field info node. The info node
        /// is built from the field's definition and its containing type.
        /// </summary>
        protected override Formula TransformFieldAccess(FieldAccessFormula field)
        {
            Formula receiver;
            if (field.Receiver == null)
            {
                // With no receiver, a null constant fills the receiver slot, so the factory call
                // always gets two arguments.
                receiver = Workbook().NullConstant();
            }
            else
            {
                receiver = Transform(field.Receiver);
            }

            Formula info = Workbook().FieldInfo(field.Field.GetDefinition(), field.Field.GetContainingType());
            return CallFactory((ExpressionOperator)ConstantPool.Value(1175), receiver, info);
        }

        /// <summary>
        /// Coalescing starts with the left operand as the operand being tracked.
        /// TransformCoalesceCore may recurse into nested coalesces that share the same tracked
        /// operand.
        /// </summary>
        protected override Formula TransformCoalesce(CoalesceFormula coalesce)
        {
            return TransformCoalesceCore(coalesce, coalesce.Left);
        }

        /// <summary>
        /// The conversion node is dropped, and only its operand is transformed, when the types are
        /// the same instance, an identity conversion exists, or ConversionHelper reports the
        /// conversion as trivial. Otherwise the base Convert builds the conversion with the node's
        /// checked state.
        /// </summary>
        protected override Formula TransformConversion(ConversionFormula conversion)
        {
            Formula operand = conversion.Operand;
            if (ReferenceEquals(operand.Type, conversion.Type)
                || Context().HasIdentityConversion(operand.Type, conversion.Type)
                || ConversionHelper.IsTrivial(Context(), operand.Type, conversion.Type))
            {
                return Transform(operand);
            }

            // A lambda converted to a type of kind 2944 is transformed as the lambda alone.
            // TransformLambda already types its result from the lambda's delegate type.
            if (conversion.Type != null
                && conversion.Type.IsKind((TypeKind)ConstantPool.Value(2944))
                && operand is LambdaFormula)
            {
                return Transform(operand);
            }

            Formula result = Convert(operand, conversion.Type, CheckedHelper.IsChecked(conversion));
            // If flag bit 1131 is set on the original conversion, it is copied onto the result so
            // the marker survives the rewrite.
            if (((int)conversion.Flags & ConstantPool.Value(1131)) != 0)
            {
                result.Flags = (FormulaFlags)((int)result.Flags | ConstantPool.Value(1131));
            }

            return result;
        }

        /// <summary>
        /// Picks one of two factory methods depending on whether both operand types are of kind 35.
        /// That method is passed as a method info node, on the special type of kind 35, as the
        /// third argument of operator 6, after the two transformed operands.
        /// </summary>
        protected override Formula TransformStringConcat(StringConcatFormula concat)
        {
            ExpressionOperator op;
            if (concat.Left.Type.IsKind((TypeKind)ConstantPool.Value(35))
                && concat.Right.Type.IsKind((TypeKind)ConstantPool.Value(35)))
            {
                op = (ExpressionOperator)ConstantPool.Value(27);
            }
            else
            {
                op = (ExpressionOperator)ConstantPool.Value(342);
            }

            Formula left = Transform(concat.Left);
            Formula right = Transform(concat.Right);
            MethodSymbol method = GetFactoryMethod(op);
            Formula info = Workbook().MethodInfo(method, Context().GetSpecialType((TypeKind)ConstantPool.Value(35)), null);
            return CallFactory((ExpressionOperator)ConstantPool.Value(6), left, right, info);
        }

        /// <summary>
        /// A node that carries an Operator uses the user-operator path, which passes that
        /// operator's method info along. Otherwise the built-in mapping in CreateBinary applies.
        /// </summary>
        protected override Formula TransformBinary(BinaryFormula binary)
        {
            if (binary.Operator != null)
            {
                return CreateUserBinary(binary);
            }

            return CreateBinary(binary);
        }

        /// <summary>
        /// Mirrors TransformBinary: a unary node with a bound Operator goes to CreateUserUnary, and
        /// any other goes to CreateUnary.
        /// </summary>
        protected override Formula TransformUnary(UnaryFormula unary)
        {
            if (unary.Operator != null)
            {
                return CreateUserUnary(unary);
            }

            return CreateUnary(unary);
        }

        /// <summary>
        /// The arguments are first coerced by ConvertArguments. If the result is a ListFormula, it
        /// is packed into an array for operator 568. Any other shape, a single node or null for no
        /// arguments, goes straight to operator 731.
        /// </summary>
        protected override Formula TransformArgumentCall(ArgumentCallFormula call)
        {
            Formula target = Transform(call.Target);
            Formula arguments = ConvertArguments(call.Arguments);
            if (arguments is ListFormula)
            {
                Formula array = NewArray(arguments, (TypeKind)ConstantPool.Value(453));
                return CallFactory((ExpressionOperator)ConstantPool.Value(568), target, array);
            }

            return CallFactory((ExpressionOperator)ConstantPool.Value(731), target, arguments);
        }

        /// <summary>
        /// Routed through CreateUnaryOperator so a nullable-enum operand gets the same
        /// promote-and-restore wrapping as the built-in unary operators.
        /// </summary>
        protected override Formula TransformSimpleUnary(SimpleUnaryFormula unary)
        {
            return CreateUnaryOperator((ExpressionOperator)ConstantPool.Value(328), unary.Operand, unary);
        }

        /// <summary>
        /// The operation node itself is transformed as a whole. Its left and right operands are
        /// transformed again separately through TransformOperand, which turns a top-level
        /// conversion into a direct Convert. All three are passed to operator 31.
        /// </summary>
        protected override Formula TransformOperation(OperationFormula node)
        {
            Formula operation = Transform(node.Operation);
            Formula left = TransformOperand(node.Operation.Left);
            Formula right = TransformOperand(node.Operation.Right);
            return CallFactory((ExpressionOperator)ConstantPool.Value(31), operation, left, right);
        }

        /// <summary>
        /// CallKind is read relative to pool value 5. For example, a CallKind equal to that value
        /// plus 2 gives offset 2, a conversion of the arguments to call.Type. Offsets 0 and 4
        /// convert through the call's own binding. Any other offset falls through to constructor,
        /// invoke or ordinary method handling.
        /// </summary>
        protected override Formula TransformCall(CallFormula call)
        {
            switch ((int)call.CallKind - ConstantPool.Value(5))
            {
                case 1:
                case 2:
                case 3:
                    return Convert(call.Arguments, call.Type, CheckedHelper.IsChecked(call));
                case 0:
                case 4:
                    return ConvertWithMethod(call.Arguments, call.Type, call.Binding);
            }

            // Constructors, including delegate constructors, are handled entirely by CreateObject.
            if (call.Method.GetMethod().IsConstructor())
            {
                return CreateObject(call);
            }

            MethodGroup method = call.Method;
            if (method.IsInvoke)
            {
                return CreateInvoke(call);
            }

            // For a static method, or a call with no receiver, the receiver slot is a null
            // constant. Otherwise the receiver is transformed.
            Formula receiver;
            if (call.Method.GetMethod().IsStatic || call.Method.Receiver == null)
            {
                receiver = Workbook().NullConstant();
            }
            else
            {
                receiver = call.Method.Receiver;
                ConversionFormula conversion = receiver as ConversionFormula;
                // An implicit conversion on the receiver is removed before transforming, so the
                // transformed receiver keeps the operand's own type.
                if (conversion != null && conversion.IsImplicit)
                {
                    receiver = conversion.Operand;
                }

                receiver = Transform(receiver);
            }

            Formula info = Workbook().MethodInfoOf(call.Method);
            Formula arguments = Expressions(call.Arguments);
            Formula array = NewArray(arguments, (TypeKind)ConstantPool.Value(453));
            // An ordinary method call becomes operator 323 with three arguments: the receiver, the
            // method info and the array of transformed arguments.
            return CallFactory((ExpressionOperator)ConstantPool.Value(323), receiver, info, array);
        }

        /// <summary>
        /// The receiver is transformed only for an instance property that has one. Otherwise a null
        /// constant fills the slot. A property without arguments uses the two-argument form of
        /// operator 330, and an indexed one adds an array of its transformed arguments.
        /// </summary>
        protected override Formula TransformPropertyAccess(PropertyAccessFormula access)
        {
            Formula receiver;
            if (!access.Property.GetSymbol().IsStatic && access.Property.Receiver != null)
            {
                receiver = Transform(access.Property.Receiver);
            }
            else
            {
                receiver = Workbook().NullConstant();
            }

            Formula info = Workbook().AccessorInfo(access.Property.GetSymbol(), access.Property.GetContainingType());
            if (access.Arguments == null)
            {
                return CallFactory((ExpressionOperator)ConstantPool.Value(330), receiver, info);
            }

            Formula arguments = Expressions(access.Arguments);
            Formula array = NewArray(arguments, (TypeKind)ConstantPool.Value(453));
            return CallFactory((ExpressionOperator)ConstantPool.Value(330), receiver, info, array);
        }

        /// <summary>
        /// A DefaultFormula that is not a default value becomes a constant. A real default value
        /// becomes operator 326 over the node's type.
        /// </summary>
        protected override Formula TransformDefault(DefaultFormula node)
        {
            if (!node.IsDefaultValue)
            {
                return CreateConstant(node);
            }

            TypeOfFormula type = TypeOf(node.Type);
            return CallFactory((ExpressionOperator)ConstantPool.Value(326), type);
        }

        /// <summary>
        /// A type-of node is not rewritten structurally. It becomes a constant holding the type,
        /// like a literal.
        /// </summary>
        protected override Formula TransformTypeOf(TypeOfFormula node)
        {
            return CreateConstant(node);
        }

        /// <summary>
        /// A conversion at the top of an operand is not transformed as a node. Its inner operand is
        /// converted straight to the conversion's type with the conversion's checked state. Any
        /// other operand is transformed normally.
        /// </summary>
        private Formula TransformOperand(Formula node)
        {
            ConversionFormula conversion = node as ConversionFormula;
            if (conversion != null)
            {
                return Convert(conversion.Operand, node.Type, CheckedHelper.IsChecked(node));
            }

            return Transform(node);
        }

        /// <summary>
        /// A delegate invoke becomes operator 2944 over the transformed delegate target and an
        /// array of transformed arguments. No method info is passed.
        /// </summary>
        private Formula CreateInvoke(CallFormula call)
        {
            MethodGroup method = call.Method;
            Formula target = method.Receiver;
            Formula transformedTarget = Transform(target);
            Formula arguments = Expressions(call.Arguments);
            Formula array = NewArray(arguments, (TypeKind)ConstantPool.Value(453));
            return CallFactory((ExpressionOperator)ConstantPool.Value(2944), transformedTarget, array);
        }

        /// <summary>
        /// Maps the kind, read relative to pool value 11, to a factory operator. Offsets 0 and 27
        /// share one operator, as do 1 and 28. Offsets 6 to 8 choose a checked or unchecked
        /// operator. Offsets 11, 12, 16, 21 to 26, and anything past 28, throw. Enum operands are
        /// then promoted and the two sides lifted to a shared nullable type.
        /// </summary>
        private Formula CreateBinary(BinaryFormula binary)
        {
            ExpressionOperator op;
            switch ((int)binary.Kind - ConstantPool.Value(11))
            {
                case 0:
                case 27:
                    op = (ExpressionOperator)ConstantPool.Value(43);
                    break;
                case 1:
                case 28:
                    op = (ExpressionOperator)ConstantPool.Value(290);
                    break;
                case 2:
                    op = (ExpressionOperator)ConstantPool.Value(1148);
                    break;
                case 3:
                    op = (ExpressionOperator)ConstantPool.Value(1024);
                    break;
                case 4:
                    op = (ExpressionOperator)ConstantPool.Value(11);
                    break;
                case 5:
                    op = (ExpressionOperator)ConstantPool.Value(45);
                    break;
                case 6:
                    op = (ExpressionOperator)(CheckedHelper.IsChecked(binary)
                        ? ConstantPool.Value(633)
                        : ConstantPool.Value(39));
                    break;
                case 7:
                    op = (ExpressionOperator)(CheckedHelper.IsChecked(binary)
                        ? ConstantPool.Value(317)
                        : ConstantPool.Value(320));
                    break;
                case 8:
                    op = (ExpressionOperator)(CheckedHelper.IsChecked(binary)
                        ? ConstantPool.Value(7)
                        : ConstantPool.Value(344));
                    break;
                case 9:
                    op = (ExpressionOperator)ConstantPool.Value(41);
                    break;
                case 10:
                    op = (ExpressionOperator)ConstantPool.Value(974);
                    break;
                case 13:
                    op = (ExpressionOperator)ConstantPool.Value(443);
                    break;
                case 14:
                    op = (ExpressionOperator)ConstantPool.Value(24);
                    break;
                case 15:
                    op = (ExpressionOperator)ConstantPool.Value(2068);
                    break;
                case 17:
                    op = (ExpressionOperator)ConstantPool.Value(1184);
                    break;
                case 18:
                    op = (ExpressionOperator)ConstantPool.Value(286);
                    break;
                case 19:
                    op = (ExpressionOperator)ConstantPool.Value(471);
                    break;
                case 20:
                    op = (ExpressionOperator)ConstantPool.Value(285);
                    break;
                default:
                    throw ExceptionHelper.Unreachable();
            }

            // The original operands stay available because the type tests below read their
            // unconverted types, not the types of the transformed nodes.
            Formula left = binary.Left;
            Formula right = binary.Right;
            Formula transformedLeft = Transform(left);
            Formula transformedRight = Transform(right);
            bool promoted = false;
            TypeSymbol leftPromoted = null;
            TypeSymbol rightPromoted = null;
            TypeSymbol leftType = left.Type;
            TypeSymbol rightType = right.Type;

            // An enum operand, or a nullable enum operand, is recorded with the promoted form of
            // its underlying type. For the nullable case the promoted type is computed from the
            // stripped enum, so at this step it is not nullable.
            if (leftType.IsEnum())
            {
                leftPromoted = Context().TypeFactory().GetPromotedType(leftType.GetEnumUnderlyingType());
                leftType = leftPromoted;
                promoted = true;
            }
            else if (leftType.IsNullable() && leftType.StripNullable().IsEnum())
            {
                leftPromoted = Context().TypeFactory().GetPromotedType(leftType.StripNullable().GetEnumUnderlyingType());
                leftType = leftPromoted;
                promoted = true;
            }

            if (rightType.IsEnum())
            {
                rightPromoted = Context().TypeFactory().GetPromotedType(rightType.GetEnumUnderlyingType());
                rightType = rightPromoted;
                promoted = true;
            }
            else if (rightType.IsNullable() && rightType.StripNullable().IsEnum())
            {
                rightPromoted = Context().TypeFactory().GetPromotedType(rightType.StripNullable().GetEnumUnderlyingType());
                rightType = rightPromoted;
                promoted = true;
            }

            // Lifts a plain side to the other side's nullable type. For example, with left int?
            // and right int, rightPromoted becomes int? and the right operand is wrapped in
            // operator 1652 toward int?. The mirror check below does the same for the left.
            if (leftType.IsNullable() && ReferenceEquals(leftType.StripNullable(), rightType))
            {
                rightPromoted = leftType;
            }

            if (rightType.IsNullable() && ReferenceEquals(rightType.StripNullable(), leftType))
            {
                leftPromoted = rightType;
            }

            // Operator 1652 is the same operator ConvertTo uses for an unchecked conversion. Each
            // side is wrapped only when its promoted type was set above.
            if (leftPromoted != null)
            {
                transformedLeft = CallFactory((ExpressionOperator)ConstantPool.Value(1652), transformedLeft, TypeOf(leftPromoted));
            }

            if (rightPromoted != null)
            {
                transformedRight = CallFactory((ExpressionOperator)ConstantPool.Value(1652), transformedRight, TypeOf(rightPromoted));
            }

            Formula result = CallFactory(op, transformedLeft, transformedRight);
            // If enum promotion took place and the result type, once nullable is stripped, is an
            // enum, the result is converted back to the node's own type.
            if (promoted && binary.Type.StripNullable().IsEnum())
            {
                result = CallFactory((ExpressionOperator)ConstantPool.Value(1652), result, TypeOf(binary.Type));
            }

            return result;
        }

        /// <summary>
        /// Unlike CreateBinary, the kind is compared to pool values directly rather than used as an
        /// offset. Kind 974 has checked and unchecked operators. Kinds 1175 and 298 share operator
        /// 340. Kind 343 returns the transformed operand with no factory call at all. Any other
        /// kind throws.
        /// </summary>
        private Formula CreateUnary(UnaryFormula unary)
        {
            int kind = (int)unary.Kind;
            ExpressionOperator op;
            if (kind == ConstantPool.Value(974))
            {
                op = (ExpressionOperator)(CheckedHelper.IsChecked(unary)
                    ? ConstantPool.Value(316)
                    : ConstantPool.Value(398));
            }
            else if (kind == ConstantPool.Value(1175))
            {
                op = (ExpressionOperator)ConstantPool.Value(340);
            }
            else if (kind == ConstantPool.Value(343))
            {
                return Transform(unary.Operand);
            }
            else if (kind == ConstantPool.Value(298))
            {
                op = (ExpressionOperator)ConstantPool.Value(340);
            }
            else
            {
                throw ExceptionHelper.Unreachable();
            }

            return CreateUnaryOperator(op, unary.Operand, unary);
        }

        /// <summary>
        /// The operand is transformed first. Only a nullable-enum operand is converted to the
        /// promoted underlying type before the operator and converted back to the node's type after
        /// it. Every other operand gets the bare operator call.
        /// </summary>
        private Formula CreateUnaryOperator(ExpressionOperator op, Formula operand, Formula node)
        {
            Formula transformed = Transform(operand);
            if (operand.Type.IsNullable() && operand.Type.StripNullable().IsEnum())
            {
                TypeSymbol underlying = operand.Type.StripNullable().GetEnumUnderlyingType();
                TypeSymbol promoted = Context().TypeFactory().GetPromotedType(underlying);
                transformed = CallFactory((ExpressionOperator)ConstantPool.Value(1652), transformed, TypeOf(promoted));
            }

            Formula result = CallFactory(op, transformed);
            if (operand.Type.IsNullable() && operand.Type.StripNullable().IsEnum())
            {
                result = CallFactory((ExpressionOperator)ConstantPool.Value(1652), result, TypeOf(node.Type));
            }

            return result;
        }

        /// <summary>
        /// Comparison offsets, read relative to pool value 11 (0 to 5 and 27 to 30), are handed to
        /// CreateComparison. The remaining offsets map to operators, with offsets 6 to 8 and 31 to
        /// 32 choosing a checked or unchecked one. The operator's method info is passed as the
        /// third argument.
        /// </summary>
        private Formula CreateUserBinary(BinaryFormula binary)
        {
            ExpressionOperator op;
            switch ((int)binary.Kind - ConstantPool.Value(11))
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 27:
                case 28:
                case 29:
                case 30:
                    return CreateComparison(binary);
                case 6:
                case 31:
                    op = (ExpressionOperator)(CheckedHelper.IsChecked(binary)
                        ? ConstantPool.Value(730)
                        : ConstantPool.Value(6));
                    break;
                case 7:
                case 32:
                    op = (ExpressionOperator)(CheckedHelper.IsChecked(binary)
                        ? ConstantPool.Value(318)
                        : ConstantPool.Value(322));
                    break;
                case 8:
                    op = (ExpressionOperator)(CheckedHelper.IsChecked(binary)
                        ? ConstantPool.Value(298)
                        : ConstantPool.Value(288));
                    break;
                case 9:
                    op = (ExpressionOperator)ConstantPool.Value(42);
                    break;
                case 10:
                    op = (ExpressionOperator)ConstantPool.Value(343);
                    break;
                case 13:
                    op = (ExpressionOperator)ConstantPool.Value(47);
                    break;
                case 14:
                    op = (ExpressionOperator)ConstantPool.Value(48);
                    break;
                case 15:
                    op = (ExpressionOperator)ConstantPool.Value(2069);
                    break;
                case 17:
                    op = (ExpressionOperator)ConstantPool.Value(1183);
                    break;
                case 18:
                    op = (ExpressionOperator)ConstantPool.Value(315);
                    break;
                case 19:
                    op = (ExpressionOperator)ConstantPool.Value(732);
                    break;
                case 20:
                    op = (ExpressionOperator)ConstantPool.Value(287);
                    break;
                default:
                    throw ExceptionHelper.Unreachable();
            }

            Formula left = binary.Left;
            Formula right = binary.Right;
            Formula method = binary.Operator;
            // The operands are taken from the operator's own argument list (Head and Tail) rather
            // than from binary.Left and Right, so any argument conversions bound into that call
            // are what get transformed.
            if (method != null)
            {
                CallFormula call = method as CallFormula;
                if (call != null)
                {
                    ListFormula arguments = (ListFormula)call.Arguments;
                    left = arguments.Head;
                    right = arguments.Tail;
                }
                else
                {
                    // When the operator is a conversion-wrapped call, its first argument is a
                    // WrappedFormula, and the inner node is used as the left operand.
                    ConversionCallFormula conversion = method as ConversionCallFormula;
                    ListFormula arguments = (ListFormula)conversion.Call.Arguments;
                    left = ((WrappedFormula)arguments.Head).Inner;
                    right = arguments.Tail;
                }
            }

            left = Transform(left);
            right = Transform(right);
            // Before the method info is attached, operands going to an integral-parameter operator
            // may be converted to the promoted parameter types.
            FixEnumOperands(binary, ref left, ref right);
            Formula info = Workbook().MethodInfoOf(binary.Operator);
            Formula result = CallFactory(op, left, right, info);
            // The raw kind, not the offset, is compared here. For kinds 319 and 398 the result is
            // converted to the node's type.
            if ((int)binary.Kind == ConstantPool.Value(319) || (int)binary.Kind == ConstantPool.Value(398))
            {
                return CallFactory((ExpressionOperator)ConstantPool.Value(1652), result, TypeOf(binary.Type));
            }

            return result;
        }

        /// <summary>
        /// For a user-defined unary operator, the operand is replaced by the operator call's
        /// argument list. The kind is then mapped through three ranges. Kinds at or below 974 are
        /// read relative to 43. Kinds 343 and 298 are checked directly. Kinds relative to 316 cover
        /// the rest. Offsets 0 and 1 of the first range hand the whole operator call to Transform,
        /// which builds an ordinary method call.
        /// </summary>
        private Formula CreateUserUnary(UnaryFormula unary)
        {
            Formula operand = unary.Operand;
            CallFormula call = (CallFormula)unary.Operator;
            if (call != null)
            {
                operand = call.Arguments;
            }

            int kind = (int)unary.Kind;
            ExpressionOperator op;
            // Example: a kind equal to pool value 43 plus 4 selects operator 1309. A kind in this
            // range that matches no offset must equal 974 exactly, or it throws.
            if (kind <= ConstantPool.Value(974))
            {
                switch (kind - ConstantPool.Value(43))
                {
                    case 0:
                    case 1:
                        return Transform(call);
                    case 2:
                    case 3:
                        op = (ExpressionOperator)ConstantPool.Value(323);
                        break;
                    case 4:
                        op = (ExpressionOperator)ConstantPool.Value(1309);
                        break;
                    default:
                        if (kind != ConstantPool.Value(974))
                        {
                            throw ExceptionHelper.Unreachable();
                        }

                        op = (ExpressionOperator)(CheckedHelper.IsChecked(unary)
                            ? ConstantPool.Value(337)
                            : ConstantPool.Value(319));
                        break;
                }
            }
            else if (kind == ConstantPool.Value(343))
            {
                op = (ExpressionOperator)ConstantPool.Value(311);
            }
            else if (kind == ConstantPool.Value(298))
            {
                op = (ExpressionOperator)ConstantPool.Value(1309);
            }
            else
            {
                switch (kind - ConstantPool.Value(316))
                {
                    case 0:
                        op = (ExpressionOperator)(CheckedHelper.IsChecked(unary)
                            ? ConstantPool.Value(337)
                            : ConstantPool.Value(319));
                        break;
                    case 1:
                    case 2:
                        op = (ExpressionOperator)ConstantPool.Value(323);
                        break;
                    default:
                        throw ExceptionHelper.Unreachable();
                }
            }

            // The operand, or the operator's argument list, is transformed once and reused for
            // either call shape below.
            Formula transformed = Transform(operand);
            Formula info = Workbook().MethodInfoOf(unary.Operator);
            // For these four kinds the call takes the method-call shape: a null receiver, the
            // method info, and an array holding the transformed operand. All other kinds pass the
            // operand and method info directly.
            if (kind == ConstantPool.Value(337)
                || kind == ConstantPool.Value(2069)
                || kind == ConstantPool.Value(2068)
                || kind == ConstantPool.Value(323))
            {
                return CallFactory(op, null, info, NewArray(transformed, (TypeKind)ConstantPool.Value(453)));
            }

            return CallFactory(op, transformed, info);
        }

        /// <summary>
        /// Offsets 0 to 5, read relative to pool value 11, each pick a distinct operator. Any other
        /// kind is read again relative to pool value 322. There, offsets 0 and 2 share one
        /// operator, 1 and 3 share another, and the rest throw. The call always has four arguments:
        /// left, right, a false boolean constant, and the operator's method info.
        /// </summary>
        private Formula CreateComparison(BinaryFormula comparison)
        {
            ExpressionOperator op;
            int kind = (int)comparison.Kind;
            switch (kind - ConstantPool.Value(11))
            {
                case 0:
                    op = (ExpressionOperator)ConstantPool.Value(2067);
                    break;
                case 1:
                    op = (ExpressionOperator)ConstantPool.Value(299);
                    break;
                case 2:
                    op = (ExpressionOperator)ConstantPool.Value(967);
                    break;
                case 3:
                    op = (ExpressionOperator)ConstantPool.Value(965);
                    break;
                case 4:
                    op = (ExpressionOperator)ConstantPool.Value(44);
                    break;
                case 5:
                    op = (ExpressionOperator)ConstantPool.Value(32);
                    break;
                default:
                    switch (kind - ConstantPool.Value(322))
                    {
                        case 0:
                        case 2:
                            op = (ExpressionOperator)ConstantPool.Value(2067);
                            break;
                        case 1:
                        case 3:
                            op = (ExpressionOperator)ConstantPool.Value(299);
                            break;
                        default:
                            throw ExceptionHelper.Unreachable();
                    }

                    break;
            }

            Formula left = comparison.Left;
            Formula right = comparison.Right;
            // Unlike CreateUserBinary, a bound operator here is always cast to CallFormula. There
            // is no path for a conversion-wrapped call.
            if (comparison.Operator != null)
            {
                CallFormula call = (CallFormula)comparison.Operator;
                ListFormula arguments = (ListFormula)call.Arguments;
                left = arguments.Head;
                right = arguments.Tail;
            }

            left = Transform(left);
            right = Transform(right);
            FixEnumOperands(comparison, ref left, ref right);
            Formula liftToNull = Workbook().BooleanConstant(false);
            Formula info = Workbook().MethodInfoOf(comparison.Operator);
            return CallFactory(op, left, right, liftToNull, info);
        }

        /// <summary>
        /// Only an expression body is supported. Any other body shape throws.
        /// </summary>
        private Formula TransformBody(LambdaFormula lambda)
        {
            LambdaSymbol symbol = lambda.Symbol;
            ExpressionBody body = symbol.Body as ExpressionBody;
            if (body != null)
            {
                return Transform(body.Expression);
            }

            throw ExceptionHelper.Unreachable();
        }

        /// <summary>
        /// Collects the Replacement set by InitializeParameters for each visible parameter, in
        /// member order, into an array of well-known kind 342. It has to run after
        /// InitializeParameters, or the replacements would be missing.
        /// </summary>
        private Formula CreateParameters(LambdaFormula lambda)
        {
            Formula first = null;
            Formula last = null;
            for (SymbolNode member = lambda.Members; member != null; member = member.Next)
            {
                if (!member.IsParameter())
                {
                    continue;
                }

                ParameterSymbol parameter = Symbols.AsParameter(member);
                if (!parameter.IsHidden)
                {
                    Workbook().Append(parameter.Replacement, ref first, ref last);
                }
            }

            return NewArray(first, (TypeKind)ConstantPool.Value(342));
        }

        /// <summary>
        /// The checked flag picks the operator: 2066 when checked, 1652 otherwise. The target type
        /// goes in as a type-of node.
        /// </summary>
        private Formula ConvertTo(Formula node, TypeSymbol type, bool isChecked)
        {
            ExpressionOperator op = (ExpressionOperator)(isChecked
                ? ConstantPool.Value(2066)
                : ConstantPool.Value(1652));
            Formula typeOf = TypeOf(type);
            return CallFactory(op, node, typeOf);
        }

        /// <summary>
        /// The node is transformed and converted to its type with nullable stripped. For example,
        /// an int? operand becomes an operator-1652 call toward int. The conversion is always
        /// unchecked.
        /// </summary>
        private Formula ConvertToUnderlying(Formula node)
        {
            TypeSymbol underlying = node.Type.StripNullable();
            Formula typeOf = TypeOf(underlying);
            return CallFactory((ExpressionOperator)ConstantPool.Value(1652), Transform(node), typeOf);
        }

        /// <summary>
        /// The base ConvertTransformed receives both the untransformed node, for its type
        /// information, and the transformed node, which it wraps using the given binding.
        /// </summary>
        private Formula ConvertWithMethod(Formula node, TypeSymbol type, MethodBinding binding)
        {
            Formula transformed = Transform(node);
            return ConvertTransformed(node, type, transformed, binding);
        }

        /// <summary>
        /// Walks a coalesce chain. A property read off a nullable tracked operand, where the
        /// operand is not an enum going to kind 9, reads from the operand's underlying value. A
        /// right side with no call target converts the transformed left. A target that is not a
        /// call must be another coalesce, which is handled by recursing with the same operand.
        /// Otherwise the inner call's argument is used, and the result is converted to the right
        /// side's type.
        /// </summary>
        private Formula TransformCoalesceCore(CoalesceFormula coalesce, Formula operand)
        {
            Formula right = coalesce.Right;
            Formula left = coalesce.Left;
            Formula transformed;
            if (!IsEnumToKind(operand.Type, coalesce.Type) && IsPropertyOf(left, operand))
            {
                transformed = ConvertToUnderlying(operand);
                return ConvertTransformed(left, coalesce.Type, transformed, coalesce.Left);
            }

            CallFormula call = right as CallFormula;
            Formula target = call != null ? call.Target : null;
            if (target == null)
            {
                transformed = Transform(left);
                return ConvertTransformed(left, coalesce.Type, transformed, coalesce.Left);
            }

            CallFormula inner = target as CallFormula;
            if (inner == null)
            {
                // The cast fails if the target is neither a call nor a coalesce.
                return TransformCoalesceCore((CoalesceFormula)target, operand);
            }

            Formula argument = inner.Arguments;
            // The same property test as above decides whether the argument reads from the
            // operand's underlying value or is transformed on its own.
            if (IsPropertyOf(argument, operand))
            {
                transformed = ConvertToUnderlying(operand);
            }
            else
            {
                transformed = Transform(argument);
            }

            return ConvertTo(transformed, right.Type, CheckedHelper.IsChecked(call));
        }

        /// <summary>
        /// Returns whatever the factory table holds for op, which may be null. Each CallFactory
        /// overload checks for that and returns null.
        /// </summary>
        private MethodSymbol GetFactoryMethod(ExpressionOperator op)
        {
            return Context().FactoryMethods().Get(op);
        }

        private TypeOfFormula TypeOf(TypeSymbol type)
        {
            return Workbook().TypeOf(type);
        }

        /// <summary>
        /// For each visible parameter, in member order, it creates a parameter node and a local
        /// scoped to the lambda body, and stores the local as the parameter's Replacement. It
        /// chains each local's initializer into a Sequence. It returns null when there are no
        /// visible parameters. The Replacement stays on the symbol after the lambda is done.
        /// </summary>
        private Formula InitializeParameters(LambdaFormula lambda)
        {
            Formula result = null;
            for (SymbolNode member = lambda.Symbol.Members; member != null; member = member.Next)
            {
                if (!member.IsParameter())
                {
                    continue;
                }

                ParameterSymbol parameter = Symbols.AsParameter(member);
                if (parameter.IsHidden)
                {
                    continue;
                }

                Formula created = CreateParameter(parameter.Declaration.Type, parameter.GetName());
                parameter.Replacement = Workbook().CreateLocal(lambda.Symbol.Body, created);
                Formula initializer = Workbook().InitializeLocal(parameter.Replacement);
                if (result == null)
                {
                    result = initializer;
                }
                else
                {
                    result = Workbook().Sequence(result, initializer);
                }
            }

            return result;
        }

        /// <summary>
        /// Wraps the body once per visible parameter, in member order, so the last parameter's
        /// declaration ends up outermost. It relies on Replacement already being set by
        /// InitializeParameters.
        /// </summary>
        private Formula DeclareParameters(LambdaFormula lambda, Formula body)
        {
            for (SymbolNode member = lambda.Members; member != null; member = member.Next)
            {
                if (!member.IsParameter())
                {
                    continue;
                }

                ParameterSymbol parameter = Symbols.AsParameter(member);
                if (parameter.IsHidden)
                {
                    continue;
                }

                Formula declaration = Workbook().DeclareLocal(lambda.Symbol.Body, parameter.Replacement);
                body = Workbook().WithLocal(body, declaration);
            }

            return body;
        }

        /// <summary>
        /// Delegate construction goes to CreateDelegate. A constructor on an anonymous type
        /// (checked on its original definition) becomes operator 325, which adds an array of that
        /// type's member method infos. Any other constructor becomes operator 331 with the
        /// constructor info and argument array.
        /// </summary>
        private Formula CreateObject(CallFormula call)
        {
            if (IsDelegateCreation(call))
            {
                return CreateDelegate(call);
            }

            Formula constructor = Workbook().MethodInfoOf(call.Method);
            Formula arguments = Expressions(call.Arguments);
            Formula array = NewArray(arguments, (TypeKind)ConstantPool.Value(453));
            if (call.Type.IsNamedType() && call.Type.AsNamedType().OriginalDefinition().IsAnonymousType())
            {
                Formula members = NewMemberArray(call.Type.AsNamedType(), (TypeKind)ConstantPool.Value(463));
                return CallFactory((ExpressionOperator)ConstantPool.Value(325), constructor, array, members);
            }

            return CallFactory((ExpressionOperator)ConstantPool.Value(331), constructor, array);
        }

        /// <summary>
        /// A delegate constructor's arguments are the target (Head) and a method group (Tail). It
        /// builds an operator-323 method call. The receiver is a constant holding the group's
        /// method info. The method is the factory method for op 453, bound on well-known type 36.
        /// The arguments are an array of the delegate type constant and the transformed target. The
        /// call is then converted to the delegate type.
        /// </summary>
        private Formula CreateDelegate(CallFormula call)
        {
            ListFormula arguments = (ListFormula)call.Arguments;
            Formula target = arguments.Head;
            MethodGroupFormula group = (MethodGroupFormula)arguments.Tail;
            MethodSymbol factory = GetFactoryMethod((ExpressionOperator)ConstantPool.Value(453));
            NamedTypeSymbol methodInfoType = Context().GetWellKnownType((TypeKind)ConstantPool.Value(36), true);
            MethodBinding binding = new MethodBinding(factory, methodInfoType);
            Formula createDelegate = Workbook().MethodInfoOf(binding);
            Formula method = CreateConstant(Workbook().MethodInfoOf(group.Method));
            Formula delegateType = CreateConstant(TypeOf(call.Type));
            Formula transformedTarget = Transform(target);
            Formula pair = Workbook().Args(delegateType, transformedTarget);
            Formula array = NewArray(pair, (TypeKind)ConstantPool.Value(453));
            Formula created = CallFactory((ExpressionOperator)ConstantPool.Value(323), method, createDelegate, array);
            Formula typeOf = TypeOf(call.Type);
            return CallFactory((ExpressionOperator)ConstantPool.Value(1652), created, typeOf);
        }

        /// <summary>
        /// Transforms each list item in order and appends it to a new chain. It returns the head of
        /// that chain, or null when the list is empty.
        /// </summary>
        private Formula Expressions(Formula list)
        {
            Formula first = null;
            Formula last = null;
            ListIterator iterator = new ListIterator(list);
            while (!iterator.IsDone())
            {
                Formula item = iterator.Current();
                Workbook().Append(Transform(item), ref first, ref last);
                iterator.Advance();
            }

            return first;
        }

        /// <summary>
        /// Every argument whose type is not exactly the special type of kind 3 is first wrapped in
        /// a conversion to that type and marked with flag bit 2082. Transform then sends it through
        /// TransformConversion like any other conversion. Arguments keep their order.
        /// </summary>
        private Formula ConvertArguments(Formula list)
        {
            TypeSymbol targetType = ctx.GetSpecialType((TypeKind)ConstantPool.Value(3), true);
            Formula first = null;
            Formula last = null;
            ListIterator iterator = new ListIterator(list);
            while (!iterator.IsDone())
            {
                Formula argument = iterator.Current();
                if (!ReferenceEquals(argument.Type, targetType))
                {
                    ConversionInfo conversion = wb.ConversionTo(targetType, null);
                    argument = wb.CreateConversion((FormulaFlags)ConstantPool.Value(35), conversion, argument);
                    argument.Flags = (FormulaFlags)((int)argument.Flags | ConstantPool.Value(2082));
                }

                Formula transformed = Transform(argument);
                wb.Append(transformed, ref first, ref last);
                iterator.Advance();
            }

            return first;
        }

        /// <summary>
        /// A node of object type is passed straight to operator 1204 with the special type of kind
        /// 34. Any other node is first wrapped in a conversion to that type and passed with its own
        /// type. The flags on that conversion are 0 when the node's type is exactly the special
        /// type of kind 35, and pool value 3 otherwise.
        /// </summary>
        private Formula CreateConstant(Formula node)
        {
            FormulaFlags flags = 0;
            NamedTypeSymbol objectType = Context().GetSpecialType((TypeKind)ConstantPool.Value(34), true);
            if (node.Type.IsObjectType())
            {
                TypeOfFormula objectTypeOf = TypeOf(objectType);
                return CallFactory((ExpressionOperator)ConstantPool.Value(1204), node, objectTypeOf);
            }

            NamedTypeSymbol stringType = Context().GetSpecialType((TypeKind)ConstantPool.Value(35), true);
            if (!ReferenceEquals(node.Type, stringType))
            {
                flags = (FormulaFlags)ConstantPool.Value(3);
            }

            ConversionInfo conversion = Workbook().ConversionTo(objectType);
            ConversionFormula converted = Workbook().CreateConversion(flags, conversion, node);
            TypeOfFormula typeOf = TypeOf(node.Type);
            return CallFactory((ExpressionOperator)ConstantPool.Value(1204), converted, typeOf);
        }

        /// <summary>
        /// Every factory call is built the same way. The method is looked up by op and bound on
        /// well-known type 453. The call's type is the method's declared return type, and the tag
        /// is stamped with op. It returns null when no method is registered for op. The overloads
        /// below differ only in how many arguments they pack with Args.
        /// </summary>
        private CallFormula CallFactory(ExpressionOperator op, Formula a)
        {
            MethodSymbol method = GetFactoryMethod(op);
            if (method == null)
            {
                return null;
            }

            NamedTypeSymbol factoryType = Context().GetWellKnownType((TypeKind)ConstantPool.Value(453), true);
            MethodBinding binding = new MethodBinding(method, factoryType);
            MethodGroup group = Workbook().MethodGroup(null, binding);
            CallFormula call = Workbook().Call((FormulaFlags)0, binding.GetMethod().ReturnType, a, group, binding);
            call.OperatorTag = op;
            return call;
        }

        /// <summary>
        /// Same as the one-argument form, except the two arguments are joined with Args before the
        /// call is built.
        /// </summary>
        private CallFormula CallFactory(ExpressionOperator op, Formula a, Formula b)
        {
            MethodSymbol method = GetFactoryMethod(op);
            if (method == null)
            {
                return null;
            }

            NamedTypeSymbol factoryType = Context().GetWellKnownType((TypeKind)ConstantPool.Value(453), true);
            MethodBinding binding = new MethodBinding(method, factoryType);
            Formula arguments = Workbook().Args(a, b);
            MethodGroup group = Workbook().MethodGroup(null, binding);
            CallFormula call = Workbook().Call((FormulaFlags)0, binding.GetMethod().ReturnType, arguments, group, binding);
            call.OperatorTag = op;
            return call;
        }

        /// <summary>
        /// Three-argument form. This is the shape used for method calls and indexed property reads,
        /// such as receiver, info and array.
        /// </summary>
        private CallFormula CallFactory(ExpressionOperator op, Formula a, Formula b, Formula c)
        {
            MethodSymbol method = GetFactoryMethod(op);
            if (method == null)
            {
                return null;
            }

            NamedTypeSymbol factoryType = Context().GetWellKnownType((TypeKind)ConstantPool.Value(453), true);
            MethodBinding binding = new MethodBinding(method, factoryType);
            Formula arguments = Workbook().Args(a, b, c);
            MethodGroup group = Workbook().MethodGroup(null, binding);
            CallFormula call = Workbook().Call((FormulaFlags)0, binding.GetMethod().ReturnType, arguments, group, binding);
            call.OperatorTag = op;
            return call;
        }

        /// <summary>
        /// Four-argument form. CreateComparison is the only caller shown here.
        /// </summary>
        private CallFormula CallFactory(ExpressionOperator op, Formula a, Formula b, Formula c, Formula d)
        {
            MethodSymbol method = GetFactoryMethod(op);
            if (method == null)
            {
                return null;
            }

            NamedTypeSymbol factoryType = Context().GetWellKnownType((TypeKind)ConstantPool.Value(453), true);
            MethodBinding binding = new MethodBinding(method, factoryType);
            Formula arguments = Workbook().Args(a, b, c, d);
            MethodGroup group = Workbook().MethodGroup(null, binding);
            CallFormula call = Workbook().Call((FormulaFlags)0, binding.GetMethod().ReturnType, arguments, group, binding);
            call.OperatorTag = op;
            return call;
        }

        /// <summary>
        /// Builds a one-dimensional array whose elements are of the given well-known kind. The
        /// length is the node count of elements, and that count is written into both Length and
        /// Sizes. For example, three elements give IntConstant(3) and Sizes {3}.
        /// </summary>
        private ArrayCreationFormula NewArray(Formula elements, TypeKind elementKind)
        {
            int count = ListIterator.Count(elements);
            NamedTypeSymbol elementType = Context().GetWellKnownType(elementKind, true);
            TypeSymbol arrayType = Context().TypeFactory().CreateArrayType(elementType, 1, true);
            Formula size = Workbook().IntConstant(count);
            ArrayCreationFormula array = Workbook().ArrayCreation((FormulaFlags)ConstantPool.Value(1171), arrayType, elements, size, null);
            array.Length = count;
            array.Sizes = new int[] { array.Length };
            return array;
        }

        /// <summary>
        /// Collects a method info for each method of the type's original definition whose method
        /// kind equals pool value 4. Each info is bound on the constructed type, and they are kept
        /// in member order. The array is built like NewArray, but sized by the count made here.
        /// </summary>
        private ArrayCreationFormula NewMemberArray(NamedTypeSymbol type, TypeKind elementKind)
        {
            Formula first = null;
            Formula last = null;
            int count = 0;
            TypeDefinition definition = type.OriginalDefinition();
            for (SymbolNode member = definition.Members; member != null; member = member.Next)
            {
                if (!member.IsMethod())
                {
                    continue;
                }

                MethodSymbol method = Symbols.AsMethod(member);
                if ((int)method.GetMethodKind() == ConstantPool.Value(4))
                {
                    Formula info = Workbook().MethodInfo(method, type, method.ParameterTypes);
                    Workbook().Append(info, ref first, ref last);
                    count++;
                }
            }

            NamedTypeSymbol elementType = Context().GetWellKnownType(elementKind, true);
            TypeSymbol arrayType = Context().TypeFactory().CreateArrayType(elementType, 1, true);
            Formula size = Workbook().IntConstant(count);
            ArrayCreationFormula array = Workbook().ArrayCreation((FormulaFlags)ConstantPool.Value(1171), arrayType, first, size, null);
            array.Length = count;
            array.Sizes = new int[] { array.Length };
            return array;
        }

        /// <summary>
        /// Needs a bound operator with at least two parameter types. It does nothing unless both
        /// parameter types are non-nullable named integral types. Then each side is converted to
        /// its promoted parameter type when that side is object-typed, or when it exactly matches
        /// its parameter and the other side is object-typed or already the other promoted type.
        /// </summary>
        private void FixEnumOperands(BinaryFormula binary, ref Formula left, ref Formula right)
        {
            MethodSymbol method = binary.Operator.GetMethod();
            TypeSymbol leftType = binary.Left.Type;
            TypeSymbol rightType = binary.Right.Type;
            Formula newLeft = left;
            Formula newRight = right;
            TypeSymbol leftParameter = method.ParameterTypes[0];
            TypeSymbol rightParameter = method.ParameterTypes[1];

            if (leftParameter.IsNullable()
                || rightParameter.IsNullable()
                || !leftParameter.IsNamedType()
                || !rightParameter.IsNamedType()
                || !leftParameter.AsNamedType().OriginalDefinition().IsIntegral()
                || !rightParameter.AsNamedType().OriginalDefinition().IsIntegral())
            {
                return;
            }

            TypeSymbol leftPromoted = Context().TypeFactory().GetPromotedType(leftParameter);
            TypeSymbol rightPromoted = Context().TypeFactory().GetPromotedType(rightParameter);

            if (leftType.IsObjectType()
                || (ReferenceEquals(leftType, leftParameter)
                    && (ReferenceEquals(rightType, rightPromoted) || rightType.IsObjectType())))
            {
                newLeft = CallFactory((ExpressionOperator)ConstantPool.Value(1652), newLeft, TypeOf(leftPromoted));
            }

            if (rightType.IsObjectType()
                || (ReferenceEquals(rightType, rightParameter)
                    && (ReferenceEquals(leftType, leftPromoted) || leftType.IsObjectType())))
            {
                newRight = CallFactory((ExpressionOperator)ConstantPool.Value(1652), newRight, TypeOf(rightPromoted));
            }

            left = newLeft;
            right = newRight;
        }

        private bool IsNullableIntegral(TypeSymbol type)
        {
            if (!type.IsNullable())
            {
                return false;
            }

            TypeSymbol underlying = type.StripNullable();
            if (underlying.IsNamedType())
            {
                return underlying.AsNamedType().OriginalDefinition().IsIntegral();
            }

            return false;
        }

        /// <summary>
        /// True only when node reads a property whose receiver is this very operand instance and
        /// the operand's type is nullable. Structurally equal nodes do not count.
        /// </summary>
        private bool IsPropertyOf(Formula node, Formula operand)
        {
            PropertyAccessFormula access = node as PropertyAccessFormula;
            if (access != null && ReferenceEquals(access.Property.Receiver, operand))
            {
                return operand.Type.IsNullable();
            }

            return false;
        }

        /// <summary>
        /// A delegate creation is a constructor call of delegate type whose argument list has a
        /// Tail of kind 36. CreateDelegate relies on that shape when it casts Tail to a method
        /// group.
        /// </summary>
        private bool IsDelegateCreation(Formula node)
        {
            CallFormula call = node as CallFormula;
            if (call == null)
            {
                return false;
            }

            if (call.Method.GetMethod() == null
                || !call.Method.GetMethod().IsConstructor()
                || !call.Type.IsDelegate()
                || call.Arguments == null)
            {
                return false;
            }

            ListFormula arguments = call.Arguments as ListFormula;
            if (arguments != null)
            {
                return (int)arguments.Tail.Kind == ConstantPool.Value(36);
            }

            return false;
        }

        /// <summary>
        /// Nullable is stripped from both types first, so E? to X? behaves like E to X. The result
        /// is true only when the source is an enum and the target is of kind 9.
        /// </summary>
        private static bool IsEnumToKind(TypeSymbol from, TypeSymbol to)
        {
            TypeSymbol source = from.IsNullable() ? from.StripNullable() : from;
            TypeSymbol target = to.IsNullable() ? to.StripNullable() : to;
            if (source.IsEnum())
            {
                return target.IsKind((TypeKind)ConstantPool.Value(9));
            }

            return false;
        }
    }
}
