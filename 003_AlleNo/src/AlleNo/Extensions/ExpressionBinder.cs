/*
 * Binds a predefined unary operator applied to one argument into an expression node.
 * BindStandardUnaryOperator first sends nullable enums through a nullable predefined type and
 * casts back. It then lets PopulateUnarySignatures handle enum, user-defined and increment cases.
 * Otherwise FindApplicableSignatures scans the vyenpc table for candidates, and CompareSignatures
 * ranks them to find one best match. The chosen signature is bound through its handler, through
 * lifted binding, or through the increment path, which builds an operation against a constant or a
 * predefined method call. One signatures list is shared by these steps, and its last entry serves
 * as the default choice.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
  internal partial struct ExpressionBinder
  {
    /// <summary>
    /// Returns the bound expression, or throws a bad-operand-types or ambiguous-operator error when
    /// no single signature applies.
    /// </summary>
    public Expr BindStandardUnaryOperator(OperatorKind operatorKind, Expr argument)
    {
      CType argumentType = argument.Type;
      // A nullable enum is never bound directly: it is cast to a nullable predefined type, bound
      // recursively, and the result is cast back to the original nullable enum type.
      NullableType nullableType = argumentType as NullableType;
      if (nullableType != null)
      {
        CType underlyingType = nullableType.UnderlyingType;
        if (underlyingType.IsEnum)
        {
          PredefinedType operandType;
          // The enum's fundamental type is offset by a table value, so three consecutive
          // fundamental types each get their own operand type and every other one falls to the
          // default.
          switch ((int)underlyingType.FundamentalType - NumericTable.Get(8))
          {
            case 0:
              operandType = (PredefinedType)NumericTable.Get(21);
              break;
            case 1:
              operandType = (PredefinedType)NumericTable.Get(6);
              break;
            case 2:
              operandType = (PredefinedType)NumericTable.Get(28);
              break;
            default:
              operandType = (PredefinedType)NumericTable.Get(5);
              break;
          }
          // The recursion ends because the inner argument is now a nullable predefined type rather
          // than a nullable enum.
          return MustCast(BindStandardUnaryOperator(operatorKind, MustCast(argument, TypeManager.GetNullable(GetPredefinedType(operandType)))), nullableType);
        }
      }

      (ExpressionKind expressionKind, UnaryOperatorKind unaryKind, ExpressionFlags flags) = CalculateExpressionAndUnaryKinds(operatorKind, ujgmko.IsChecked);
      // The mask shifts a table value left by the masked unary kind, so each unary kind selects a
      // bit position that is later tested against each table signature's Mask.
      UnaryOperatorMask mask = (UnaryOperatorMask)(NumericTable.Get(0) << ((int)unaryKind & NumericTable.Get(846)));
      List<UnaryOperatorFullSignature> signatures = new List<UnaryOperatorFullSignature>();
      Expr result;
      // The status tells the caller to return result directly, to search the predefined table, or
      // to use a signature already added (the enum case adds exactly one).
      UnarySignatureSearchResult searchResult = PopulateUnarySignatures(argument, unaryKind, mask, expressionKind, flags, signatures, out result);
      // The default choice is the last signature in the list, which is kept when the status is
      // zero.
      int best = signatures.Count - NumericTable.Get(0);
      if ((int)searchResult == NumericTable.Get(5))
        return result;

      if (searchResult != 0)
      {
        // FindApplicableSignatures has two return points, and the branch taken here depends on
        // which one it reached: either the last signature it added is used, or every candidate is
        // ranked below.
        if (!FindApplicableSignatures(argument, mask, signatures))
        {
          if (signatures.Count == 0)
            throw BadOperatorTypesError(argument, null);
          best = NumericTable.Get(1);
          if (signatures.Count != NumericTable.Get(0))
          {
            // A single pass keeps a running winner; each candidate is compared against it and
            // replaces it when CompareSignatures favours the candidate.
            for (int candidate = NumericTable.Get(0); candidate < signatures.Count; candidate += NumericTable.Get(0))
            {
              if (best < NumericTable.Get(1))
              {
                best = candidate;
              }
              else
              {
                int comparison = CompareSignatures(signatures[best], signatures[candidate], argumentType);
                // A zero comparison is a tie: best is reset to -1 so the next candidate starts a
                // new run, and a tie on the final candidate leaves best negative and raises the
                // ambiguity error.
                if (comparison == 0)
                {
                  best = -1;
                  continue;
                }
                if (comparison > NumericTable.Get(1))
                  best = candidate;
              }
            }
            if (best < NumericTable.Get(1))
              throw AmbiguousOperatorError(argument, null);
            // The running pass does not compare every pair, so the winner is checked again against
            // each other candidate, and any comparison that does not favour it makes the call
            // ambiguous.
            for (int other = NumericTable.Get(1); other < signatures.Count; other += NumericTable.Get(0))
            {
              if (other != best && CompareSignatures(signatures[best], signatures[other], argumentType) >= NumericTable.Get(1))
                throw AmbiguousOperatorError(argument, null);
            }
          }
        }
        else
        {
          best = signatures.Count - NumericTable.Get(0);
        }
      }

      UnaryOperatorFullSignature signature = signatures[best];
      // A signature without a handler is bound only for the unary kind that
      // PopulateUnarySignatures also treats as an increment; any other kind is reported as bad
      // operand types.
      if (signature.BindHandler == null)
      {
        if ((int)unaryKind == NumericTable.Get(7))
          return BindIncrementOperator(expressionKind, flags, argument, signature);
        throw BadOperatorTypesError(argument, null);
      }
      if (signature.IsLifted())
        return BindLiftedStandardUnaryOperator(expressionKind, flags, argument, signature);
      if (argument is ExprConstant)
        argument = ExprFactory.CreateWrap(argument.Type, argument);
      // The plain conversion is tried first, and the forced cast is used only when it yields null.
      Expr converted = TryConvert(argument, signature.GetSignatureType());
      if (converted == null)
        converted = MustCast(argument, signature.GetSignatureType(), (ConversionFlags)NumericTable.Get(0));
      return signature.BindHandler(this, expressionKind, flags, converted);
    }

    /// <summary>
    /// Sets result only for the user-defined and increment paths; otherwise it leaves result null
    /// and may add one enum signature.
    /// </summary>
    private UnarySignatureSearchResult PopulateUnarySignatures(Expr argument, UnaryOperatorKind unaryKind, UnaryOperatorMask mask, ExpressionKind expressionKind, ExpressionFlags flags, List<UnaryOperatorFullSignature> signatures, out Expr result)
    {
      result = null;
      CType argumentType = argument.Type;
      CType rawType = argumentType.StripNullable();
      // A non-predefined type is given a fixed table sentinel so that the threshold check below
      // can tell it apart from the predefined types.
      PredefinedType rawPredefined = rawType.IsPredefined ? rawType.PredefinedType : (PredefinedType)NumericTable.Get(42);
      // Predefined types at or below the threshold return the first status at once, before any
      // user-defined lookup.
      if ((uint)rawPredefined <= (uint)NumericTable.Get(28))
        return (UnarySignatureSearchResult)NumericTable.Get(0);

      if (rawType.IsEnum)
      {
        // An enum operand only supports the unary kinds whose mask bit passes this test; any other
        // kind gives the first status.
        if (((int)mask & NumericTable.Get(20)) == 0)
          return (UnarySignatureSearchResult)NumericTable.Get(0);
        // Both enum signatures use the enum's underlying type; only one unary kind gets
        // BindEnumUnaryOperator, while the rest get no handler and so go through the increment or
        // error path in the caller.
        if ((int)unaryKind == NumericTable.Get(5))
          signatures.Add(new UnaryOperatorFullSignature(((AggregateType)argumentType).OwningAggregate.GetUnderlyingType(), new UnaryOperatorBindHandler(BindEnumUnaryOperator), (LiftFlags)NumericTable.Get(1), (UnaryOperatorFunctionKind)NumericTable.Get(5)));
        else
          signatures.Add(new UnaryOperatorFullSignature(((AggregateType)argumentType).OwningAggregate.GetUnderlyingType(), null, (LiftFlags)NumericTable.Get(1), (UnaryOperatorFunctionKind)NumericTable.Get(8)));
        return (UnarySignatureSearchResult)NumericTable.Get(1);
      }

      // For the increment kind, the user-defined operator is bound on a placeholder multi-get, and
      // its result is wrapped in an ExprMulti that joins the original argument with the operator
      // call.
      if ((int)unaryKind == NumericTable.Get(7))
      {
        ExprMultiGet multiGet = ExprFactory.CreateMultiGet((ExpressionFlags)NumericTable.Get(1), argumentType, null);
        // The expression kind is moved by two table offsets into the kind used for the
        // user-defined lookup.
        Expr userDefined = BindUserDefinedUnaryOperator((ExpressionKind)((int)expressionKind - NumericTable.Get(2214) + NumericTable.Get(1255)), multiGet);
        if (userDefined == null)
          return (UnarySignatureSearchResult)NumericTable.Get(0);
        // A user-defined result whose type is not the argument's type is converted back, because
        // the value is stored into the argument.
        if (userDefined.Type != null && !object.ReferenceEquals(userDefined.Type, argumentType))
          userDefined = MustConvert(userDefined, argumentType);
        ExprMulti multi = ExprFactory.CreateMulti((ExpressionFlags)(NumericTable.Get(2231) | (int)flags), argumentType, argument, userDefined);
        // The placeholder is linked to the multi node after creation, because the multi needs the
        // user-defined expression that contains the placeholder.
        multiGet.OptionalMulti = multi;
        // The argument is written to, so it must pass the lvalue check.
        CheckLvalue(argument, (LvalueCheckKind)NumericTable.Get(0));
        result = multi;
        return (UnarySignatureSearchResult)NumericTable.Get(5);
      }

      Expr userDefinedResult = BindUserDefinedUnaryOperator(expressionKind, argument);
      if (userDefinedResult == null)
        return (UnarySignatureSearchResult)NumericTable.Get(0);
      result = userDefinedResult;
      return (UnarySignatureSearchResult)NumericTable.Get(5);
    }

    private bool FindApplicableSignatures(Expr argument, UnaryOperatorMask mask, List<UnaryOperatorFullSignature> signatures)
    {
      // minimumIndex keeps lifted forms away from table entries before it; it moves forward after
      // each lifted match.
      long minimumIndex = NumericTable.Get(1);
      CType argumentType = argument.Type;
      CType rawType = argumentType.StripNullable();
      PredefinedType argumentPredefined = argumentType.IsPredefined ? argumentType.PredefinedType : (PredefinedType)NumericTable.Get(42);
      PredefinedType rawPredefined = rawType.IsPredefined ? rawType.PredefinedType : (PredefinedType)NumericTable.Get(42);

      for (int index = NumericTable.Get(1); index < vyenpc.Length; index += NumericTable.Get(0))
      {
        UnaryOperatorSignature signature = vyenpc[index];
        // Entries whose Mask shares no bit with the operator's mask are skipped.
        if ((signature.Mask & mask) == 0)
          continue;
        ConversionKind conversion = GetConversionKind(argumentPredefined, vyenpc[index].PredefinedType);
        CType candidateType = null;
        switch ((int)conversion - NumericTable.Get(0))
        {
          // This conversion kind adds the table signature as is and returns at once, so no later
          // entry is considered.
          case 0:
            UnaryOperatorFullSignature exactSignature = new UnaryOperatorFullSignature(this, signature);
            if (exactSignature.GetSignatureType() != null)
            {
              signatures.Add(exactSignature);
              return NumericTable.Get(0) != 0;
            }
            break;
          case 1:
            break;
          case 2:
            // This conversion kind is used only for constant arguments; otherwise the entry is
            // skipped.
            if (!(argument is ExprConstant))
              continue;
            candidateType = GetPredefinedType(signature.PredefinedType);
            // If the plain type does not accept the argument, its nullable form is tried, but only
            // at or after minimumIndex.
            if (!CanConvert(argument, candidateType))
            {
              if (index < minimumIndex)
                continue;
              candidateType = TypeManager.GetNullable(candidateType);
              if (!CanConvert(argument, candidateType))
                continue;
            }
            break;
          case 3:
            candidateType = GetPredefinedType(signature.PredefinedType);
            if (!CanConvert(argument, candidateType))
            {
              if (index < minimumIndex)
                continue;
              candidateType = TypeManager.GetNullable(candidateType);
              if (!CanConvert(argument, candidateType))
                continue;
            }
            break;
          default:
            continue;
        }

        if (candidateType is NullableType)
        {
          LiftFlags liftFlags = (LiftFlags)NumericTable.Get(1);
          ConversionKind rawConversion = GetConversionKind(rawPredefined, signature.PredefinedType);
          // The unsigned subtraction tests whether the raw type's conversion kind lies in a small
          // range starting at a table value, and that chooses which lift flag is added.
          if ((uint)((int)rawConversion - NumericTable.Get(0)) <= (uint)NumericTable.Get(0))
            liftFlags |= (LiftFlags)NumericTable.Get(0);
          else
            liftFlags |= (LiftFlags)NumericTable.Get(7);
          signatures.Add(new UnaryOperatorFullSignature(candidateType, signature.BindHandler, liftFlags, signature.FunctionKind));
          // Entries up to SkipCount places after a lifted match cannot be lifted again.
          minimumIndex = index + signature.SkipCount + NumericTable.Get(0);
          continue;
        }

        UnaryOperatorFullSignature fullSignature = new UnaryOperatorFullSignature(this, signature);
        if (fullSignature.GetSignatureType() != null)
          signatures.Add(fullSignature);
        // After a non-lifted match, SkipCount entries are skipped as well as the normal step.
        index += signature.SkipCount;
      }
      return NumericTable.Get(1) != 0;
    }

    private ExprOperator BindLiftedStandardUnaryOperator(ExpressionKind expressionKind, ExpressionFlags flags, Expr argument, UnaryOperatorFullSignature signature)
    {
      NullableType liftedType = signature.GetSignatureType() as NullableType;
      // An argument of the null type cannot be lifted and is reported as bad operand types.
      if (argument.Type is NullType)
        throw BadOperatorTypesError(argument, null);
      Expr liftedArgument;
      Expr nonLiftedArgument;
      // LiftArgument gives a lifted form for the result node and a non-lifted form that the
      // handler binds on.
      LiftArgument(argument, signature.GetSignatureType(), signature.ShouldConvert(), out liftedArgument, out nonLiftedArgument);
      Expr value = signature.BindHandler(this, expressionKind, flags, nonLiftedArgument);
      ExprUnaryOp unaryOperator = ExprFactory.CreateUnaryOperator(expressionKind, liftedType, liftedArgument);
      MustCast(value, liftedType, (ConversionFlags)NumericTable.Get(1));
      unaryOperator.Flags |= flags;
      return unaryOperator;
    }

    private int CompareSignatures(UnaryOperatorFullSignature first, UnaryOperatorFullSignature second, CType argumentType)
    {
      BetterType better;
      // Two predefined signatures are compared by simple conversion ranking; any other pair is
      // compared by general type betterness against the argument type.
      if (first.IsPredefined() && second.IsPredefined())
        better = WhichSimpleConversionIsBetter(first.PredefinedType, second.PredefinedType, argumentType);
      else
        better = WhichTypeIsBetter(first.GetSignatureType(), second.GetSignatureType(), argumentType);
      // The three BetterType outcomes map to three integers, and BindStandardUnaryOperator treats
      // zero as a tie.
      if ((int)better == NumericTable.Get(0))
        return -1;
      if ((int)better == NumericTable.Get(5))
        return NumericTable.Get(0);
      return NumericTable.Get(1);
    }

    /// <summary>
    /// Adapters give the integer and real binders the shared handler shape; the integer adapter
    /// passes the left operand's predefined type, and both unary adapters pass null for the right
    /// operand.
    /// </summary>
    private static ExprOperator BindIntegerBinaryOperation(ExpressionBinder binder, ExpressionKind expressionKind, ExpressionFlags flags, Expr left, Expr right)
    {
      return binder.BindIntegerOperator(expressionKind, flags, left, right, left.Type.PredefinedType);
    }

    private static ExprOperator BindIntegerUnaryOperation(ExpressionBinder binder, ExpressionKind expressionKind, ExpressionFlags flags, Expr argument)
    {
      return binder.BindIntegerOperator(expressionKind, flags, argument, null, argument.Type.PredefinedType);
    }

    private static ExprOperator BindRealBinaryOperation(ExpressionBinder binder, ExpressionKind expressionKind, ExpressionFlags flags, Expr left, Expr right)
    {
      return BindRealOperator(expressionKind, left, right);
    }

    private static ExprOperator BindRealUnaryOperation(ExpressionBinder binder, ExpressionKind expressionKind, ExpressionFlags flags, Expr argument)
    {
      return BindRealOperator(expressionKind, argument, null);
    }

    private Expr BindIncrementOperator(ExpressionKind expressionKind, ExpressionFlags flags, Expr argument, UnaryOperatorFullSignature signature)
    {
      // Increment writes back to its operand, so the lvalue check runs before anything is bound.
      CheckLvalue(argument, (LvalueCheckKind)NumericTable.Get(0));
      CType rawType = signature.GetSignatureType().StripNullable();
      FundamentalType fundamentalType = rawType.FundamentalType;
      // For these two fundamental types the flags are ANDed with a table mask before binding.
      if ((int)fundamentalType == NumericTable.Get(18) || (int)fundamentalType == NumericTable.Get(22))
        flags = (ExpressionFlags)((int)flags & NumericTable.Get(4300));
      if (signature.IsLifted())
        return BindLiftedIncrementOperator(expressionKind, flags, argument, signature);
      return BindNonLiftedIncrementOperator(expressionKind, flags, argument, signature);
    }

    private Expr BindIncrementCore(ExpressionKind expressionKind, ExpressionFlags flags, Expr value, CType type)
    {
      // Enums whose fundamental type is beyond a table threshold are incremented through a fixed
      // predefined type.
      if (type.IsEnum && (int)type.FundamentalType > NumericTable.Get(9))
        type = GetPredefinedType((PredefinedType)NumericTable.Get(5));

      CType operationType = type;
      ConstantValue one;
      // Four fundamental types compute in a separate operation type using an Int32 constant, two
      // keep their own type with an Int32 constant, two use Int64 and two use a Double; any other
      // type becomes a predefined method call.
      switch ((int)type.FundamentalType - NumericTable.Get(0))
      {
        case 0:
        case 1:
        case 3:
        case 4:
          operationType = GetPredefinedType((PredefinedType)NumericTable.Get(5));
          one = ConstantValue.FromInt32(NumericTable.Get(0));
          break;
        case 2:
        case 5:
          one = ConstantValue.FromInt32(NumericTable.Get(0));
          break;
        case 6:
        case 7:
          one = ConstantValue.FromInt64(NumericTable.Get(0));
          break;
        case 8:
        case 9:
          one = ConstantValue.FromDouble(NumericTable.GetDouble(15));
          break;
        default:
          PredefinedMethod method;
          // The kind and the method are picked by whether the incoming kind equals one table
          // value, and each case pairs one replacement kind with one predefined method.
          if ((int)expressionKind != NumericTable.Get(2214))
          {
            expressionKind = (ExpressionKind)NumericTable.Get(1983);
            method = (PredefinedMethod)NumericTable.Get(1);
          }
          else
          {
            expressionKind = (ExpressionKind)NumericTable.Get(2315);
            method = (PredefinedMethod)NumericTable.Get(0);
          }
          return CreateUnaryOperatorForPredefinedMethodCall(expressionKind, method, type, value);
      }
      return CreateScalarIncrement(expressionKind, flags, value, type, one, operationType);
    }

    private Expr CreateScalarIncrement(ExpressionKind expressionKind, ExpressionFlags flags, Expr value, CType type, ConstantValue one, CType operationType)
    {
      // An enum's constant is typed with the enum's underlying type rather than the enum itself.
      CType constantType = type;
      if (constantType.IsEnum)
        constantType = constantType.UnderlyingEnumType;
      ExprBinaryOp operation = ExprFactory.CreateBinaryOperator(expressionKind, operationType, value, ExprFactory.CreateConstant(constantType, one));
      operation.Flags |= flags;
      // The result is cast back to type only when it differs from the operation type.
      // BindIncrementCore passes a wider operation type for the small fundamental types.
      if (object.ReferenceEquals(operationType, type))
        return operation;
      return MustCast(operation, type, (ConversionFlags)NumericTable.Get(0));
    }
  }
}
