/*
 * Builds a scaled copy of a numeric row: GetDataRow produces a new array from the source row, then
 * a forward or inverse step multiplies selected entries in place by a factor derived from the row
 * length. The forward and inverse paths differ only in whether the factor is square-rooted and in
 * which flag bits of the options skip scaling. GetDataRow is a step-driven loop whose transitions
 * and work codes come from ConstantPool, with its intermediate values kept in a Locals instance
 * that is also handed to a parallel worker.
 */
using System;

namespace AlleNo.Extensions
{
    internal static partial class CompiledMethods
    {
        /// <summary>
        /// Scales the row returned by GetDataRow, not negNeg itself, so the caller's array is not
        /// touched by UnaryOperation.
        /// </summary>
        public static double[] GetFunctionRow(double[] negNeg, TransformOptions op)
        {
            var rowValues = GetDataRow(negNeg);
            UnaryOperation(op, rowValues);
            return rowValues;
        }

        /// <summary>
        /// Same flow as GetFunctionRow, but scales through BinaryOperation, so the option flags and
        /// factor rules differ.
        /// </summary>
        public static double[] GetInverseFunctionRow(double[] negNeg, TransformOptions op)
        {
            var rowValues = GetDataRow(negNeg);
            BinaryOperation(op, rowValues);
            return rowValues;
        }

        /// <summary>
        /// Mutates vecMat in place and returns nothing; both flag checks are done before any
        /// arithmetic, so a skipped call leaves the row as GetDataRow produced it.
        /// </summary>
        private static void UnaryOperation(TransformOptions op, double[] vecMat)
        {
            // Skips scaling only when every bit of the pooled mask is set in op, not when just
            // some of them are.
            var compareOperatorType = (int)op & ConstantPool.GetInt32(6);
            if (compareOperatorType == ConstantPool.GetInt32(6)) return;

            if (((int)op & ConstantPool.GetInt32(4)) == ConstantPool.GetInt32(4)) return;

            // The factor shrinks as the row grows: a 4-element row gets the square root of one
            // quarter of the pooled double. An empty row would divide by zero, but the loop below
            // then runs no iterations.
            var unaryQuantity = Math.Sqrt(ConstantPool.GetDouble(6) / vecMat.Length);

            // Start index and stride both come from the pool, so not every entry has to be scaled.
            for (var columnIndex = ConstantPool.GetInt32(1); columnIndex < vecMat.Length; columnIndex += ConstantPool.GetInt32(0))
                vecMat[columnIndex] *= unaryQuantity;
        }

        /// <summary>
        /// Unlike UnaryOperation, only the first mask can skip scaling here; the second mask only
        /// chooses the factor's form.
        /// </summary>
        private static void BinaryOperation(TransformOptions op, double[] vecMat)
        {
            if (((int)op & ConstantPool.GetInt32(6)) == ConstantPool.GetInt32(6)) return;

            // Holds the factor before any root is taken; for a 4-element row it is one quarter of
            // the pooled double.
            var unaryQuantity = ConstantPool.GetDouble(6) / vecMat.Length;
            var compareOperatorType = (int)op & ConstantPool.GetInt32(4);
            var unaryOperation = unaryQuantity;

            // With the second flag set the plain ratio is used; otherwise its square root is used,
            // matching UnaryOperation's factor.
            if (compareOperatorType != ConstantPool.GetInt32(4))
                unaryOperation = Math.Sqrt(unaryOperation);

            for (var columnIndex = ConstantPool.GetInt32(1); columnIndex < vecMat.Length; columnIndex += ConstantPool.GetInt32(0))
                vecMat[columnIndex] *= unaryOperation;
        }

        /// <summary>
        /// The only return hands back locals.unaryVector, which is only ever assigned a new array
        /// sized from sourceData, so the result is a separate array of the same length.
        /// </summary>
        internal static double[] GetDataRow(double[] sourceData)
        {
            var locals = new Locals();
            var state = 0;
            var flow = 0;
            var dispatch = 0;
            var step = Step.Start;

            // Each pass runs one Step case and picks the next; the loop ends only at the return
            // inside Execute.
            while (true)
            {
                switch (step)
                {
                    case Step.Start:
                        state = ConstantPool.GetInt32(12);
                        flow = 0;
                        step = Step.AdvanceFlow;
                        continue;

                    case Step.AdvanceFlow:
                        // XORing with a pooled value makes the next flow code depend on the
                        // previous one, so the order of visits decides which Execute branch is
                        // reached.
                        flow ^= ConstantPool.GetInt32(432);
                        dispatch = ConstantPool.GetInt32(9);
                        step = Step.Dispatch;
                        continue;

                    case Step.AdvanceState:
                        state ^= ConstantPool.GetInt32(394);
                        step = Step.LoadFlow;
                        continue;

                    case Step.LoadFlow:
                        flow = ConstantPool.GetInt32(4);
                        dispatch = 0;
                        step = Step.Dispatch;
                        continue;

                    case Step.Dispatch:
                        // Maps the dispatch code to one of four moves; any other code resets
                        // dispatch and tries again.
                        switch ((dispatch ^ ConstantPool.GetInt32(637)) - 113)
                        {
                            case 0:
                                step = Step.LoadFlow;
                                continue;
                            case 1:
                                step = Step.Execute;
                                continue;
                            case 2:
                                dispatch = ConstantPool.GetInt32(23);
                                continue;
                            case 3:
                                step = Step.AdvanceFlow;
                                continue;
                            default:
                                dispatch = ConstantPool.GetInt32(9);
                                continue;
                        }

                    case Step.Execute:
                        switch (flow)
                        {
                            case 112:
                                flow = 3;
                                step = Step.AdvanceFlow;
                                continue;
                            case 113:
                                // Work codes must run in order: retVal is set before its Length is
                                // read, and unaryVector is allocated before the parallel pass
                                // fills it.
                                switch (state)
                                {
                                    case 116:
                                        locals.unaryQuantity = ConstantPool.GetDouble(56) / locals.retVal.Length;
                                        state = 10;
                                        step = Step.AdvanceState;
                                        continue;
                                    case 117:
                                        // The source array is kept by reference, not copied, and
                                        // is shared with the worker through locals.
                                        locals.retVal = sourceData;
                                        state = 9;
                                        step = Step.AdvanceState;
                                        continue;
                                    case 118:
                                        state = 11;
                                        step = Step.AdvanceState;
                                        continue;
                                    case 119:
                                        locals.unaryVector = new double[locals.retVal.Length];
                                        state = 5;
                                        step = Step.AdvanceState;
                                        continue;
                                    case 120:
                                        // Runs Locals.Method over indices from a pooled start up
                                        // to the row length; it shares retVal, unaryVector and
                                        // unaryQuantity with this method through the same locals
                                        // instance.
                                        ParallelRunner.For(ConstantPool.GetInt32(1), locals.retVal.Length, new Action<int, int>(locals.Method));
                                        state = 4;
                                        step = Step.AdvanceState;
                                        continue;
                                    case 121:
                                        // Nothing further is done to unaryVector here; any change
                                        // to it is made by the parallel pass.
                                        return locals.unaryVector;
                                }

                                flow = 1;
                                step = Step.AdvanceFlow;
                                continue;
                            case 114:
                                step = Step.Start;
                                continue;
                            case 115:
                                step = Step.AdvanceState;
                                continue;
                            default:
                                // An unknown flow code goes back to Dispatch instead of failing.
                                dispatch = 5;
                                step = Step.Dispatch;
                                continue;
                        }
                }
            }
        }

        /// <summary>
        /// Names the loop phases; only Execute does real work, while the others update the state,
        /// flow and dispatch codes.
        /// </summary>
        private enum Step
        {
            Start,
            AdvanceFlow,
            AdvanceState,
            LoadFlow,
            Dispatch,
            Execute
        }

        private sealed partial class Locals
        {
            /// <summary>
            /// Set from a pooled double divided by the row length, so it is assigned only after
            /// retVal is known.
            /// </summary>
            public double unaryQuantity;
            public double[] retVal;
            public double[] unaryVector;
        }
    }
}
