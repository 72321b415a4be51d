/*
 * Represents a window of Length elements starting at Start inside an array of value types, and
 * every view derived from it uses that same array, so writes through the indexer, Span, Fill or
 * CopyTo are seen by all slices over it. A plain array converts to a whole-array slice, a slice
 * converts to ReadOnlyArraySlice, and the nested Enumerator walks the window by absolute array
 * index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
	internal readonly partial struct ArraySlice<T> : IEnumerable<T>, IEnumerable where T : struct
	{
		public ArraySlice(T[] array) : this(array, 0, array.Length)
		{
		}

		public static ArraySlice<T> Empty
		{
			get
			{
				// Allocates a new zero-length array on every read.
				return new ArraySlice<T>(new T[0]);
			}
		}

		public int Start
		{
			get
			{
				return this.start;
			}
		}

		public int Length
		{
			get
			{
				return this.length;
			}
		}

		public ArraySpan<T> Span
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				return new ArraySpan<T>(this.array, this.Start, this.Length);
			}
		}

		public ref T this[int index]
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				// Index counts from Start: the reference is taken at the span's first element and
				// moved forward by index elements.
				return ref RefHelper.Add<T>(ref SpanHelper.GetReference<T>(this.Span), index);
			}
		}

		public static implicit operator ReadOnlyArraySlice<T>(ArraySlice<T> slice)
		{
			return new ReadOnlyArraySlice<T>(slice.array, slice.Start, slice.Length);
		}

		public static implicit operator ArraySlice<T>(T[] array)
		{
			return new ArraySlice<T>(array, 0, array.Length);
		}

		public void CopyTo(ArraySlice<T> destination)
		{
			this.Span.CopyTo(destination.Span);
		}

		public void Fill(T value)
		{
			this.Span.Fill(value);
		}

		public ArraySlice<T> Slice(int start, int length)
		{
			return new ArraySlice<T>(this.array, start, length);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return new ArraySlice<T>.Enumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return new ArraySlice<T>.Enumerator(this);
		}

		private readonly T[] array;


		private readonly int start;


		private readonly int length;

		public struct Enumerator : IEnumerator<T>, IEnumerator, IDisposable
		{

			internal Enumerator(ArraySlice<T> slice)
			{
				this.array = slice.array;
				// Index begins one before Start so that the first MoveNext lands on Start.
				this.index = slice.Start - 1;
				this.end = slice.Start + slice.Length;
				this.start = slice.Start;
			}

			
			public T Current
			{
				get
				{
					if (this.index < this.start)
					{
						ArraySlice<T>.Enumerator.ThrowNotStarted();
					}
					else if (this.index >= this.end)
					{
						ArraySlice<T>.Enumerator.ThrowEnded();
					}
					return this.array[this.index];
				}
			}

			
			object IEnumerator.Current
			{
				get
				{
					return this.Current;
				}
			}

			
			/// <summary>
			/// Example: Start 2 and Length 3 give end 5, so MoveNext returns true at 2, 3 and 4 and
			/// false at 5. After that, index stays at end and later calls keep returning false.
			/// </summary>
			public bool MoveNext()
			{
				if (this.index >= this.end)
				{
					return false;
				}
				this.index++;
				return this.index < this.end;
			}

			
			void IEnumerator.Reset()
			{
				this.index = this.start - 1;
			}

			
			public void Dispose()
			{
			}

			private static void ThrowNotStarted()
			{
				throw new InvalidOperationException("Enumeration has not started.");
			}

			private static void ThrowEnded()
			{
				throw new InvalidOperationException("Enumeration already finished.");
			}

			private readonly T[] array;


			private readonly int start;


			private readonly int end;


			private int index;
		}
	}
}
