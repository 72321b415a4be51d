/*
 * Wraps each vector-construction entry point of Math.NET Numerics' Vector<T>.Build in a named
 * static method, so callers pick a dense, sparse, random or shape-matching vector by method name
 * rather than by overload. Every method is one expression that passes its arguments unchanged to
 * the builder, so there is no shared state and no call order to keep. Checks on lengths, nulls and
 * element type happen inside the library, and each generic constraint matches the library's own.
 */
using MathNet.Numerics.LinearAlgebra;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    /// <summary>
    /// No parameter carries the this modifier, so these are called as ordinary static methods, for
    /// example VectorBuildExtensions.DenseVector&lt;double&gt;(3), and not on a vector instance.
    /// </summary>
    static class VectorBuildExtensions
    {
        /// <summary>
        /// The result is dense or sparse according to the concrete type of the storage handed in.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> OfStorage<T>(MathNet.Numerics.LinearAlgebra.Storage.VectorStorage<T> storage) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.OfStorage(storage);

        /// <summary>
        /// T and TOther are separate so the new vector can take its storage kind from a vector of
        /// another element type; only the kind is borrowed, not the values, and the length is given
        /// explicitly.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> SameAsVectorWithLength<T, TOther>(MathNet.Numerics.LinearAlgebra.Vector<TOther> example, int length) where T : struct, System.IEquatable<T>, System.IFormattable where TOther : struct, System.IEquatable<TOther>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.SameAs<TOther>(example, length);

        /// <summary>
        /// Length comes from example itself, so a 5-element sparse Vector&lt;float&gt; yields a
        /// 5-element sparse Vector&lt;T&gt;.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> SameAsVector<T, TOther>(MathNet.Numerics.LinearAlgebra.Vector<TOther> example) where T : struct, System.IEquatable<T>, System.IFormattable where TOther : struct, System.IEquatable<TOther>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.SameAs<TOther>(example);

        /// <summary>
        /// The matrix supplies only the storage kind; length is passed separately because a matrix
        /// has no single vector length.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> SameAsMatrix<T, TOther>(MathNet.Numerics.LinearAlgebra.Matrix<TOther> matrix, int length) where T : struct, System.IEquatable<T>, System.IFormattable where TOther : struct, System.IEquatable<TOther>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.SameAs<TOther>(matrix, length);

        /// <summary>
        /// Both examples feed the builder's choice of storage kind for a new vector of the given
        /// length.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> SameAsPairWithLength<T>(MathNet.Numerics.LinearAlgebra.Vector<T> example, MathNet.Numerics.LinearAlgebra.Vector<T> otherExample, int length) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.SameAs(example, otherExample, length);

        public static MathNet.Numerics.LinearAlgebra.Vector<T> SameAsPair<T>(MathNet.Numerics.LinearAlgebra.Vector<T> example, MathNet.Numerics.LinearAlgebra.Vector<T> otherExample) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.SameAs(example, otherExample);

        /// <summary>
        /// A matrix and a vector together serve as examples for the storage kind, with the length
        /// chosen by the caller.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> SameAsMatrixVector<T>(MathNet.Numerics.LinearAlgebra.Matrix<T> matrix, MathNet.Numerics.LinearAlgebra.Vector<T> vector, int length) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.SameAs(matrix, vector, length);

        /// <summary>
        /// Entries are sampled from the given distribution; the overload below differs only in
        /// using the builder's default sampler.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> RandomVector<T>(int length, MathNet.Numerics.Distributions.IContinuousDistribution distribution) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.Random(length, distribution);

        public static MathNet.Numerics.LinearAlgebra.Vector<T> RandomVector<T>(int length) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.Random(length);

        /// <summary>
        /// The same seed and length give the same entries on repeated calls, which makes results
        /// reproducible.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> RandomVectorWithSeed<T>(int length, int seed) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.Random(length, seed);

        public static MathNet.Numerics.LinearAlgebra.Vector<T> DenseOfStorage<T>(MathNet.Numerics.LinearAlgebra.Storage.DenseVectorStorage<T> storage) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.Dense(storage);

        /// <summary>
        /// All entries start at zero.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> DenseVector<T>(int size) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.Dense(size);

        /// <summary>
        /// The builder binds this array as the vector's storage, so later writes to the array show
        /// up in the vector and the reverse; DenseCopyOfArray gives an independent vector instead.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> DenseWrappingArray<T>(T[] array) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.Dense(array);

        public static MathNet.Numerics.LinearAlgebra.Vector<T> DenseFilled<T>(int length, T value) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.Dense(length, value);

        /// <summary>
        /// init is called for each index from 0 to length - 1; for example, length 3 with i =&gt; i
        /// * 2 gives 0, 2, 4.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> DenseInitialized<T>(int length, System.Func<int, T> init) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.Dense(length, init);

        /// <summary>
        /// Produces dense storage even when the source vector is sparse.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> DenseCopyOfVector<T>(MathNet.Numerics.LinearAlgebra.Vector<T> vector) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.DenseOfVector(vector);

        /// <summary>
        /// Copies the array's values, so changing the array afterwards leaves the vector unchanged.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> DenseCopyOfArray<T>(T[] array) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.DenseOfArray(array);

        /// <summary>
        /// The length equals the number of items the sequence yields.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> DenseOfEnumerable<T>(System.Collections.Generic.IEnumerable<T> enumerable) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.DenseOfEnumerable(enumerable);

        /// <summary>
        /// Indices absent from the pairs stay zero; with length 4 and the single pair (1, 5), the
        /// result is 0, 5, 0, 0.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> DenseOfIndexedTuples<T>(int length, System.Collections.Generic.IEnumerable<System.Tuple<int, T>> enumerable) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.DenseOfIndexed(length, enumerable);

        /// <summary>
        /// Same result as the Tuple form, but it takes ValueTuple pairs, which are structs rather
        /// than heap objects.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> DenseOfIndexedValueTuples<T>(int length, System.Collections.Generic.IEnumerable<System.ValueTuple<int, T>> enumerable) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.DenseOfIndexed(length, enumerable);

        public static MathNet.Numerics.LinearAlgebra.Vector<T> SparseOfStorage<T>(MathNet.Numerics.LinearAlgebra.Storage.SparseVectorStorage<T> storage) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.Sparse(storage);

        /// <summary>
        /// A new sparse vector holds no stored entries, so every element reads as zero.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> SparseVector<T>(int size) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.Sparse(size);

        /// <summary>
        /// Every position holds value, so a nonzero value gives no saving over dense storage.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> SparseFilled<T>(int length, T value) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.Sparse(length, value);

        /// <summary>
        /// As with the dense form, init receives each index once, from 0 to length - 1.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> SparseInitialized<T>(int length, System.Func<int, T> init) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.Sparse(length, init);

        /// <summary>
        /// Converts to sparse storage even when the source vector is dense.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> SparseCopyOfVector<T>(MathNet.Numerics.LinearAlgebra.Vector<T> vector) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.SparseOfVector(vector);

        /// <summary>
        /// Copies the array's values into sparse storage, where only nonzero entries take space.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> SparseCopyOfArray<T>(T[] array) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.SparseOfArray(array);

        public static MathNet.Numerics.LinearAlgebra.Vector<T> SparseOfEnumerable<T>(System.Collections.Generic.IEnumerable<T> enumerable) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.SparseOfEnumerable(enumerable);

        /// <summary>
        /// Unlisted indices stay zero and take no space in the sparse storage.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> SparseOfIndexedTuples<T>(int length, System.Collections.Generic.IEnumerable<System.Tuple<int, T>> enumerable) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.SparseOfIndexed(length, enumerable);

        /// <summary>
        /// The ValueTuple counterpart of the method above, with the same zero-filling of unlisted
        /// indices.
        /// </summary>
        public static MathNet.Numerics.LinearAlgebra.Vector<T> SparseOfIndexedValueTuples<T>(int length, System.Collections.Generic.IEnumerable<System.ValueTuple<int, T>> enumerable) where T : struct, System.IEquatable<T>, System.IFormattable
        => MathNet.Numerics.LinearAlgebra.Vector<T>.Build.SparseOfIndexed(length, enumerable);
    }
}
