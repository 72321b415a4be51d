/*
 * Minimises a symmetric quadratic problem without bounds by a quasi-Newton method that keeps an
 * approximation of the inverse Hessian. Solve checks the problem, takes one line-search step along
 * the negative gradient, then passes the state to the inherited Iterate loop. ComputeG overrides
 * the base hook that produces each new search direction.
 */
using MathNet.Numerics.LinearAlgebra;
using System;

namespace AlleNo.Extensions
{
    internal sealed class ActiveSetSolver : QuadProgSolver, IActiveSetQuadraticSolver
    {
        public ActiveSetSolver(double optimalityStepTolerance, double stepTolerance, double fvalTolerance, int maxIterations = 1000)
            : base(optimalityStepTolerance, stepTolerance, fvalTolerance, maxIterations)
        {
        }

        public SolutionType Solve(LinearConstrainedQuadraticProblem problem, Vector<double> x0)
        {
            if (!problem.IsSymmetric)
            {
                throw new UnsymmetricException("matrix Q");
            }

            problem.VerifyStartPoint(x0);
            Evaluate(problem);
            var status = CheckStatus(problem, null, 0);
            if (status != ConstraintStatus.Feasible)
            {
                return new SolutionType(problem, 0, status);
            }

            var oss = new OptimalityStepHandler(ConstantTable.Real(2937), ConstantTable.Real(2939), Math.Max(StepTolerance, ConstantTable.Real(88)), ConstantTable.Integer(2303));
            Matrix<double> mH = MatrixHelper.Identity<double>(x0.Count);
            Vector<double> vp = -problem.Gradient;
            // The first trial step grows with FvalTolerance and shrinks with the squared gradient
            // norm, so a steep gradient gives a short first step.
            double step = ConstantTable.Real(62) * FvalTolerance / (vp * vp);

            var v_old_x = problem;
            StepResult x_sol_state;
            // Only line-search and argument failures are recast as infeasibility; other exceptions
            // propagate unchanged.
            try
            {
                x_sol_state = oss.Compute(problem, vp, step);
            }
            catch (LineSearchException ex)
            {
                throw new InfeasibleException("Problem seems to be infeasible", ex);
            }
            catch (ArgumentException ex)
            {
                throw new InfeasibleException("Problem seems to be infeasible", ex);
            }
            var v_new_x = x_sol_state.Point;
            Evaluate(v_new_x);
            Vector<double> vff = v_new_x.X - x0;
            int its = x_sol_state.Iterations;
            int iq = x_sol_state.Iterations > 0 ? 0 : 1;

            int i = Iterate(ref status, oss, ref mH, ref vp, ref v_old_x, ref x_sol_state, ref v_new_x, ref vff, ref its, ref iq);
            if (i == MaxIterations && status == ConstraintStatus.Feasible)
            {
                throw new OptimizationException(FormattableString.Invariant($"Should not happen, got optimality status = {MaxIterations}"));
            }
            // The returned status is always Unconstrained, whatever status the loop ended with.
            return new IterativeSolution(v_new_x, i, ConstraintStatus.Unconstrained, its, iq);
        }

        /// <summary>
        /// BFGS update of the inverse Hessian mH from step xm and gradient change vy, with sy their
        /// inner product; the new direction is -mH·g. If that direction does not descend (p·g ≥ 0),
        /// mH resets to identity and the direction becomes the negative gradient. cv is fixed at 1
        /// and cd at ConstantTable.Real(67), since no bounds limit the step.
        /// </summary>
        protected override Vector<double> ComputeG(ref Matrix<double> mH, out double cd, out double cv, LinearConstrainedQuadraticProblem XOld, LinearConstrainedQuadraticProblem xs, Vector<double> xm)
        {
            cv = 1.0;
            cd = ConstantTable.Real(67);
            Vector<double> vy = xs.Gradient - XOld.Gradient;
            double sy = xm * vy;
            mH = mH + (sy + vy * mH * vy) / Math.Pow(sy, 2.0) * xm.OuterProduct(xm) - (mH * vy.ToColumnMatrix() * xm.ToRowMatrix() + xm.ToColumnMatrix() * (vy.ToRowMatrix() * mH)) * (1.0 / sy);
            Vector<double> vp = -mH * xs.Gradient;
            if (vp * xs.Gradient >= 0.0)
            {
                vp = -xs.Gradient;
                mH = MatrixHelper.Identity<double>(xs.X.Count);
            }
            return vp;
        }
    }
}
