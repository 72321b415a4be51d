/*
 * Declares Math.NET-based linear algebra contracts. An iterative solver returns nothing and works
 * on a caller-supplied result vector under an Iterator and an IPreconditioner, while a setup
 * object creates a solver and a preconditioner and reports their Type, SolutionSpeed and
 * Reliability. Plain enums carry iteration status, an ExistingData choice and matrix symmetry. A
 * separate scalar function contract sits alongside them.
 */
using System;
using MathNet.Numerics.LinearAlgebra;

namespace AlleNo.Extensions
{
    /// <summary>
    /// T is constrained to struct, IEquatable&lt;T&gt; and IFormattable, the same constraint
    /// Math.NET places on Matrix&lt;T&gt; and Vector&lt;T&gt;, so any element type those accept
    /// fits here.
    /// </summary>
    internal interface IIterativeSolver<T> where T : struct, IEquatable<T>, IFormattable
    {
        /// <summary>
        /// Returns void, so the solution can only reach the caller through the supplied result
        /// vector.
        /// </summary>
        void Solve(Matrix<T> matrix, Vector<T> input, Vector<T> result, Iterator<T> iterator, IPreconditioner<T> preconditioner);
    }

    internal interface IIterativeSolverSetup<T> where T : struct, IEquatable<T>, IFormattable
    {
        Type SolverType { get; }

        Type PreconditionerType { get; }

        /// <summary>
        /// These factory methods sit beside the SolverType and PreconditionerType properties, so
        /// callers can inspect the types without creating instances.
        /// </summary>
        IIterativeSolver<T> CreateSolver();

        IPreconditioner<T> CreatePreconditioner();

        double SolutionSpeed { get; }

        double Reliability { get; }
    }

    internal interface IPreconditioner<T> where T : struct, IEquatable<T>, IFormattable
    {
        void Initialize(Matrix<T> matrix);

        void Approximate(Vector<T> rhs, Vector<T> lhs);
    }

    /// <summary>
    /// Continue is 0, so a default IterationStatus reads as Continue rather than as any stopping
    /// state.
    /// </summary>
    internal enum IterationStatus : int
    {
        Continue = 0,
        Converged = 1,
        Diverged = 2,
        StoppedWithoutConvergence = 3,
        Cancelled = 4,
        Failure = 5,
    }

    /// <summary>
    /// Each shape has two forms: one returns a new Matrix&lt;T&gt; or Vector&lt;T&gt;, and the void
    /// form puts its output into the supplied result argument.
    /// </summary>
    internal interface ISolver<T> where T : struct, IEquatable<T>, IFormattable
    {
        Matrix<T> Solve(Matrix<T> input);

        void Solve(Matrix<T> input, Matrix<T> result);

        Vector<T> Solve(Vector<T> input);

        void Solve(Vector<T> input, Vector<T> result);
    }

    /// <summary>
    /// Clear is 0, so an unset ExistingData value means Clear.
    /// </summary>
    internal enum ExistingData : int
    {
        Clear = 0,
        AssumeZeros = 1,
    }

    /// <summary>
    /// HasInverse and HasDerivative are read-only flags declared beside Inverse and Derivative.
    /// Integrate has a one-argument form and a lower/upper bounds form.
    /// </summary>
    internal interface IScalarFunction
    {
        bool HasInverse { get; }

        bool HasDerivative { get; }

        double Evaluate(double x);

        double Inverse(double y);

        double Derivative(double x);

        double Integrate(double x);

        double Integrate(double lower, double upper);
    }

    /// <summary>
    /// Unknown is 0, so a default Symmetricity reads as Unknown rather than as any of the other
    /// three states.
    /// </summary>
    internal enum Symmetricity : int
    {
        Unknown = 0,
        Symmetric = 1,
        Hermitian = 2,
        Asymmetric = 3,
    }
}
