/*
 * Minimises a symmetric quadratic problem subject to a lower and upper bound on each variable,
 * using a quasi-Newton active-set scheme. Solve validates the start point and bounds and stores
 * the bounds in fields that ComputeG and ProjectedGradient read later. It then takes a first
 * bounded step from an identity model Hessian and passes the state to the inherited Iterate loop.
 * Each step projects the point using the gradient, drops the variables BoundProjection marks as
 * fixed, solves the Newton system on the free ones through DataCorrelation and DxRemoval, and
 * clips the result with TraversalStepLength. ComputeG applies a BFGS update to the model Hessian
 * and repeats the same projection to give the next direction.
 */
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed class ActiveSetProjInverseSolver : QuadProgSolver
    {
        /// <summary>
        /// Bounds from the latest Solve call; ComputeG and ProjectedGradient read them, so Solve
        /// has to set them before either is used.
        /// </summary>
        private Vector<double> _XLow;
        private Vector<double> _XUpp;

        public ActiveSetProjInverseSolver(double optimalityStepTolerance, double stepTolerance, double fvalTolerance, int maxIterations = 1000)
            : base(optimalityStepTolerance, stepTolerance, fvalTolerance, maxIterations)
        {
        }

        public SolutionType Solve(LinearConstrainedQuadraticProblem problem, Vector<double> xLower, Vector<double> xUpper, Vector<double> x0)
        {
            this._XLow = xLower;
            this._XUpp = xUpper;
            if (!problem.IsSymmetric)
            {
                throw new UnsymmetricException($"problem");
            }

            // Both bound vectors must match x0 in length, and x0 must lie inside [xLower, xUpper]
            // in each component; equality with a bound is allowed.
            if (x0.Count != xLower.Count || x0.Count != xUpper.Count)
            {
                throw new ArgumentException(@"Initial point x0, lower and upper bounds x_L and x_U must have the same elements");
            }
            for (int i = 0; x0.Count > i; ++i)
            {
                if (x0[i] < xLower[i] || x0[i] > xUpper[i])
                {
                    throw new ArgumentException(@"Wrong lower bounds x_L and upper bounds x_U (x0 is out of these bounds!)");
                }
            }

            problem.VerifyStartPoint(x0);
            Evaluate(problem);
            ConstraintStatus status = CheckStatus(problem, null, 0);

            // A start that CheckStatus does not report as Feasible is returned at once with zero
            // iterations.
            if (status != ConstraintStatus.Feasible)
            {
                return new SolutionType(problem, 0, status);
            }

            BoundedOptimalityStepHandler oss = new BoundedOptimalityStepHandler(ConstantTable.Real(2937), ConstantTable.Real(2939), Math.Max(this.StepTolerance, ConstantTable.Real(73)), ConstantTable.Integer(2303));

            // With the model Hessian at identity, the first Newton step on the free variables is
            // their current value minus the gradient.
            Matrix<double> mG = MatrixHelper.DenseIdentity<double>(x0.Count);
            BoundProjection.Result projection = BoundProjection.Project(problem.X, problem.Gradient, mG, xLower, xUpper);
            Vector<double> vzero = projection.Point;
            int fixedCount = projection.FixedCount;
            List<bool> vba = projection.IsFixed;
            // If the projection fixes every variable, the projected point itself is the target.
            int freeCount = xLower.Count - fixedCount;
            Vector<double> vxs;
            if (freeCount <= 0)
            {
                vxs = vzero;
            }
            else
            {
                Vector<double> vd = new DenseVector(freeCount);
                Matrix<double> mGs = new DenseMatrix(freeCount, freeCount);
                List<int> gbs = new List<int>(freeCount);
                Vector<double> vxr = new DenseVector(freeCount);
                Vector<double> vzr = new DenseVector(freeCount);
                DataCorrelation(problem.X, vzero, vba, xLower, xUpper, problem.Gradient, mG, vxr, vzr, vd, mGs, gbs);
                // Newton step on the free subspace: solve Gs·dx = -g for those variables, add dx
                // to their current values, then scatter the result over the projected point.
                Vector<double> vxm = vxr + mGs.LU().Solve(-vd);
                vxs = DxRemoval(gbs, vxm, vzero);
            }

            MathNet.Numerics.LinearAlgebra.Vector<double> vp = vxs - vzero;
            // theta is the largest fraction of vp that stays in bounds; capping it at 1 keeps the
            // target no further than vxs, and vxdif is the move from the current point to that
            // clipped target.
            double theta = TraversalStepLength(vzero, vp, xLower, xUpper);
            MathNet.Numerics.LinearAlgebra.Vector<double> vxdif = vzero + Math.Min(theta, 1.0) * vp - problem.X;
            double StepAfterVxdif = TraversalStepLength(problem.X, vxdif, xLower, xUpper);
            // beta is the model minimiser -g·d/(dᵀGd) along vxdif, raised to at least 1 and then
            // capped by the boundary step; e.g. a miniser of 0.4 becomes 1, and a boundary limit
            // of 0.7 then gives 0.7.
            double beta = Math.Min(Math.Max(-problem.Gradient * vxdif / (vxdif * mG * vxdif), 1.0), StepAfterVxdif);

            // Any failure in the bounded line search is reported as infeasibility, with the
            // original exception kept as the inner one.
            StepResult x_sol_state; try { x_sol_state = oss.Compute(problem, vxdif, beta, StepAfterVxdif); }
            catch (Exception ex) { throw new InfeasibleException(@"Problem seems to be infeasible", ex); }
            // v_old_x holds problem.Clone() as the previous point, so CheckStatus can compare the
            // new point against it.
            LinearConstrainedQuadraticProblem v_old_x = problem.Clone();
            LinearConstrainedQuadraticProblem v_new_x = x_sol_state.Point;
            Evaluate(v_new_x);
            status = CheckStatus(v_new_x, v_old_x, 0);
            if (status != ConstraintStatus.Feasible)
            {
                return new SolutionType(v_new_x, 0, status);
            }

            MathNet.Numerics.LinearAlgebra.Vector<double> vff = v_new_x.X - x0;
            int its = x_sol_state.Iterations;
            // iq is 1 only when the first line search took no iterations.
            int iq = x_sol_state.Iterations > 0 ? 0 : 1;
            int ii = Iterate(ref status, oss, ref mG, ref vxdif, ref v_old_x, ref x_sol_state, ref v_new_x, ref vff, ref its, ref iq);

            // Reaching MaxIterations while still Feasible means no stopping test was met, and this
            // is raised instead of returned.
            if (ii == this.MaxIterations && status == ConstraintStatus.Feasible)
            {
                throw new OptimizationException(FormattableString.Invariant($@"Should not happen, got optimality status = {this.MaxIterations}"));
            }
            return new IterativeSolution(v_new_x, ii, status, its, iq);
        }

        /// <summary>
        /// The BFGS update uses step vxm and gradient change vy, and is skipped when the curvature
        /// s·y is not positive, which keeps mG positive definite for the LU solve and the model
        /// step. cd returns the largest in-bounds step along the returned direction, and cv the
        /// model step length, computed as beta is in Solve.
        /// </summary>
        protected override Vector<double> ComputeG(ref Matrix<double> mG, out double cd, out double cv, LinearConstrainedQuadraticProblem XOld, LinearConstrainedQuadraticProblem vxs, Vector<double> vxm)
        {
            Vector<double> vy = vxs.Gradient - XOld.Gradient;
            double curvature = vxm * vy;
            if (curvature > 0.0)
            {
                Vector<double> vms = mG * vxm;
                double sms = vxm * mG * vxm;
                mG = mG + vy.OuterProduct(vy) * (1.0 / curvature) - vms.OuterProduct(vms) * (1.0 / sms);
            }

            BoundProjection.Result projection = BoundProjection.Project(vxs.X, vxs.Gradient, mG, this._XLow, this._XUpp);
            Vector<double> vzero = projection.Point;
            int fixedCount = projection.FixedCount;
            List<bool> vba = projection.IsFixed;
            int freeCount = this._XLow.Count - fixedCount;
            Vector<double> vxn;
            if (freeCount <= 0)
            {
                vxn = vzero;
            }
            else
            {
                Vector<double> vd = new DenseVector(freeCount);
                Matrix<double> mGs = new DenseMatrix(freeCount, freeCount);
                List<int> gbs = new List<int>(freeCount);
                Vector<double> vxr = new DenseVector(freeCount);
                Vector<double> vzr = new DenseVector(freeCount);
                DataCorrelation(vxs.X, vzero, vba, this._XLow, this._XUpp, vxs.Gradient, mG, vxr, vzr, vd, mGs, gbs);
                Vector<double> vnewton = vxr + mGs.LU().Solve(-vd);
                vxn = DxRemoval(gbs, vnewton, vzero);
            }

            Vector<double> vp = vxn - vzero;
            double theta = TraversalStepLength(vzero, vp, this._XLow, this._XUpp);
            Vector<double> vxdif = vzero + Math.Min(theta, 1.0) * vp - vxs.X;
            cd = TraversalStepLength(vxs.X, vxdif, this._XLow, this._XUpp);
            // A zero boundary step means the clipped Newton target leaves no room to move, so the
            // direction falls back to the plain projected point and cd is recomputed.
            if (cd == 0.0)
            {
                vxdif = vzero - vxs.X;
                cd = TraversalStepLength(vxs.X, vxdif, this._XLow, this._XUpp);
            }
            cv = Math.Min(Math.Max(-vxs.Gradient * vxdif / (vxdif * mG * vxdif), 1.0), cd);
            return vxdif;
        }

        /// <summary>
        /// Copies nd, then writes vd[i] to index gb[i]; e.g. gb = [0, 2] and vd = [a, b] turn [p,
        /// q, r] into [a, q, b].
        /// </summary>
        private static Vector<double> DxRemoval(List<int> gb, Vector<double> vd, Vector<double> nd)
        {
            Vector<double> output = nd.Clone();
            for (int i = 0; i < gb.Count; ++i)
            {
                int gb_index = gb[i];
                double vd_value = vd[i];
                output[gb_index] = vd_value;
            }
            return output;
        }

        /// <summary>
        /// Ratio test for the largest t keeping point + t·direction in bounds: the minimum over
        /// components of the distance to the bound being approached, divided by the speed. Zero
        /// components give ConstantTable.Real(67), which is also the result when all are zero. E.g.
        /// point 1, upper 3, direction 4 gives 0.5; a point already on the bound it moves toward
        /// gives 0.
        /// </summary>
        private static double TraversalStepLength(Vector<double> point, Vector<double> direction, Vector<double> lower, Vector<double> upper)
        {
            double value = ConstantTable.Real(67);
            for (int i = 0; i < point.Count; ++i)
            {
                double test;
                if (direction[i] > 0.0)
                {
                    test = (upper[i] - point[i]) / direction[i];
                }
                else if (direction[i] < 0.0)
                {
                    test = (point[i] - lower[i]) / -direction[i];
                }
                else
                {
                    test = ConstantTable.Real(67);
                }
                if (test < value)
                {
                    value = test;
                }
            }
            return value;
        }

        /// <summary>
        /// Gathers the components where gb[i] is false: inputMS gets inputM restricted to those
        /// rows and columns, input6, input7 and input8 get input1, input2 and symd there, and gbs
        /// records each index in order. With gb = [false, true, false], gbs becomes [0, 2]. The
        /// buffers must be sized to the free count.
        /// </summary>
        private static void DataCorrelation(Vector<double> input1, Vector<double> input2, List<bool> gb, Vector<double> input3, Vector<double> input4, Vector<double> symd, Matrix<double> inputM, Vector<double> input6, Vector<double> input7, Vector<double> input8, Matrix<double> inputMS, List<int> gbs)
        {
            int l = 0;
            for (int i = 0; i < input3.Count; ++i)
            {
                if (gb[i])
                {
                    continue;
                }
                int m = 0;
                for (int j = 0; j < input3.Count; ++j)
                {
                    if (gb[j])
                    {
                        continue;
                    }
                    inputMS[l, m] = inputM[i, j];
                    m++;
                }
                input6[l] = input1[i];
                input7[l] = input2[i];
                input8[l] = symd[i];
                l++;
                gbs.Add(i);
            }
        }

        /// <summary>
        /// At the lower bound only a negative gradient, whose descent moves into the box, counts; a
        /// positive one is zeroed. The upper bound mirrors this. A variable within tolerance of
        /// both bounds reports zero, and interior variables use the base rule.
        /// </summary>
        protected override double ProjectedGradient(EvaluationPoint point, int index)
        {
            bool atLower = point.X[index] - this._XLow[index] < ConstantTable.Real(138);
            bool atUpper = this._XUpp[index] - point.X[index] < ConstantTable.Real(138);
            if (atLower & atUpper)
            {
                return 0.0;
            }
            if (atLower)
            {
                return Math.Min(point.Gradient[index], 0.0);
            }
            if (atUpper)
            {
                return Math.Max(point.Gradient[index], 0.0);
            }
            return base.ProjectedGradient(point, index);
        }
    }
}
