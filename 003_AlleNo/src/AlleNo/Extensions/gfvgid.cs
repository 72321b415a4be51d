/*
 * Holds a required operand and operator plus an optional second operand; yvqtys packs them into a
 * gfvgeb, passing the second to qaxsun only when present, and wraps it in a gfvggs.
 */
using System;
using AlleNo;

namespace AlleNo.Extensions
{
#pragma warning disable 1591
    internal sealed class gfvgid : gfvgea
    {
        gfvgfs firstOperand;
        gfvgfs operatorExpression;
        gfvgfs secondOperand;
	
	    /// <summary>
	    /// Chains with a null second operand, which yvqtys then leaves out.
	    /// </summary>
	    public gfvgid(gfvgfs operand, gfvgfs @operator)
            : this(operand, @operator, null)
	    {
	    }
	
	    public gfvgid(gfvgfs operand1, gfvgfs @operator, gfvgfs operand2)
	    {
		    // Only the first two arguments are checked; operand2 may be null.
		    if(operand1 == null)
		    {
			    throw new System.ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 58357), gfviii.cnjjhw(2416)));
		    }
		    if(@operator == null)
		    {
			    throw new System.ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 59904), gfviii.cnjjhw(2417)));
		    }
		    firstOperand = operand1;
		    operatorExpression = @operator;
		    secondOperand = operand2;
	    }
	
	    public override gfvgef yvqtys()
	    {
		    gfvgea[] subExpressions = new gfvgea[gfviii.cnjjhw(4)];
		    subExpressions[gfviii.cnjjhw(1)] = firstOperand;
		    subExpressions[gfviii.cnjjhw(0)] = operatorExpression;
		    gfvgeb operands = new gfvgeb(subExpressions);
            gfvgfs operand2 = secondOperand;

		    if(operand2 != null)
		    {
			    // The extra array is sized and indexed by gfviii.cnjjhw like the first one.
			    gfvgea[] additional = new gfvgea[gfviii.cnjjhw(0)];
			    additional[gfviii.cnjjhw(1)] = secondOperand;
			    operands.qaxsun(additional);
		    }
		    return new gfvggs(operands);
	    }
    }
#pragma warning restore 1591
}
