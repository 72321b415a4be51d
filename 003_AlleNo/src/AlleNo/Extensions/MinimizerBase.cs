/*
 * Decides when a derived minimizer should stop, using tolerances and an iteration limit it keeps,
 * and rejects evaluations that are not finite. ExitCriteriaSatisfied first tests the scaled
 * gradient. If a previous point exists, it then tests the relative parameter change, the absolute
 * change in value and, after 15 iterations, any rise in value. ValidateGradientAndObjective throws
 * EvaluationException when the gradient or the value is NaN or infinite.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal abstract class MinimizerBase
{
    protected const double Epsilon = 1e-15;

    public double GradientTolerance { get; set; }

    public double ParameterTolerance { get; set; }

    public double FunctionProgressTolerance { get; set; }

    public int MaximumIterations { get; set; }

    protected MinimizerBase(double gradientTolerance, double parameterTolerance, double functionProgressTolerance, int maximumIterations)
    {
        GradientTolerance = gradientTolerance;
        ParameterTolerance = parameterTolerance;
        FunctionProgressTolerance = functionProgressTolerance;
        MaximumIterations = maximumIterations;
    }

    protected ExitCondition ExitCriteriaSatisfied(ObjectiveEvaluation candidatePoint, ObjectiveEvaluation lastPoint, int iterations)
    {
        var point = candidatePoint.Point;
        var maxRelativeGradient = 0.0;
        // The value is floored at 1E-15, so a zero objective does not cause a division by zero.
        var valueScale = Math.Max(Math.Abs(candidatePoint.Value), 1E-15);
        for (var i = 0; i < point.Count; i++)
        {
            // Example: a gradient of 1e-6 at a coordinate of 4 with a value of 2 gives 1e-6*4/2 =
            // 2e-6, which is then compared with GradientTolerance.
            var relativeGradient = GradientComponent(candidatePoint, i) * Math.Max(Math.Abs(point[i]), 1E-15) / valueScale;
            maxRelativeGradient = Math.Max(maxRelativeGradient, Math.Abs(relativeGradient));
        }

        if (maxRelativeGradient < GradientTolerance)
        {
            return ExitCondition.RelativeGradient;
        }

        // With no previous point, only the gradient test can end the run.
        if (lastPoint != null)
        {
            var lastPointValues = lastPoint.Point;
            var maxRelativeChange = 0.0;
            for (var j = 0; j < point.Count; j++)
            {
                // lastPoint is indexed by the candidate's count, so both points need the same
                // length.
                var relativeChange = Math.Abs(point[j] - lastPointValues[j]) / Math.Max(Math.Abs(lastPointValues[j]), 1E-15);
                maxRelativeChange = Math.Max(maxRelativeChange, relativeChange);
            }

            if (maxRelativeChange < ParameterTolerance)
            {
                return ExitCondition.LackOfProgress;
            }

            var valueChange = candidatePoint.Value - lastPoint.Value;
            if (Math.Abs(valueChange) < FunctionProgressTolerance)
            {
                return ExitCondition.LackOfProgress;
            }

            // After more than 15 iterations, any rise in value from the last point is reported as
            // lack of progress.
            if (iterations > 15 && valueChange > 0.0)
            {
                return ExitCondition.LackOfProgress;
            }
        }

        return ExitCondition.None;
    }

    /// <summary>
    /// Subclasses can override this to change the component used in the relative gradient test.
    /// </summary>
    protected virtual double GradientComponent(ObjectiveEvaluation evaluation, int index)
    {
        return evaluation.Gradient[index];
    }

    protected void ValidateGradientAndObjective(ObjectiveEvaluation evaluation)
    {
        // The gradient is checked before the value, so its message wins when both are non-finite.
        foreach (var component in evaluation.Gradient)
        {
            if (!double.IsNaN(component))
            {
                if (!double.IsInfinity(component))
                {
                    continue;
                }
            }

            throw new EvaluationException("Non-finite values detected in `diff(parameters)`.", evaluation);
        }

        if (!double.IsNaN(evaluation.Value))
        {
            if (!double.IsInfinity(evaluation.Value))
            {
                return;
            }
        }

        throw new EvaluationException("Non-finite values detected in `function(parameters)`.", evaluation);
    }
}
