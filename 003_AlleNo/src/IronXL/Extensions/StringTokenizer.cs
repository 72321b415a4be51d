using System;

namespace IronXL.Extensions
{
	/// <summary>
	/// A string tokenizer modelled on the Sun Java API StringTokenizer class.
	/// </summary>
	internal sealed class StringTokenizer
	{
		#region Fields
			private int		position;
			private string	source;
			private	int		length;
			private	string	delimiters;
			private bool	returnDelimiters;
		#endregion


		#region Constructors
			/// <summary>
			/// A StringTokenizer with whitespace as delimiters.
			///</summary>
			/// <param name="source">source to tokenize</param>
			public StringTokenizer(string source) : this(source, " \t\n\r\f", false)
			{
			}

			/// <summary>
			/// A StringTokenizer with the given delimiters.
			///	</summary>
			/// <param name="source">Source to Tokenize</param>
			/// <param name="delimiters">Delimiter(s)</param>
			public StringTokenizer(string source, string delimiters) : this(source, delimiters, false)
			{
			}

			/// <summary>
			///  Initialisation Constructor.
			///	</summary>
			/// <param name="source">Source to Tokenize</param>
			/// <param name="delimiters">Delimiter(s)</param>
			/// <param name="returnDelimiters">Whether delimiters are returned as tokens</param>
			public StringTokenizer(string source, string delimiters, bool returnDelimiters)
			{
				length = source.Length;
				this.source = source;
				this.delimiters = delimiters;
				this.returnDelimiters = returnDelimiters;
				position = 0;
			}
		#endregion


		#region Functions
			/// <summary>
			///	Tests if there are more tokens available from this tokenizer's string.
			///	If this method returns true, then a subsequent call to nextToken 
			/// with no argument will successfully return a token.
			/// <returns>true if and only if there is at least one token in the string after the
			///	current position; false otherwise.</returns>
			///</summary>
			public bool HasMoreTokens()
			{
				if(!returnDelimiters)
				{
					// Skips leading delimiters for good, so NextToken does not skip them again;
					// with returnDelimiters each delimiter counts as a token.
					while(position < length && delimiters.IndexOf(source[position]) >= 0)
						position++;
				}

				return position < length;
			}


			/// <summary>
			/// Sets new delimiters and returns the next token.
			///</summary>
			public string NextToken(string delimiters)
			{
				// The new delimiters stay in place for all later calls.
				this.delimiters = delimiters;
				return NextToken();
			}


			/// <summary>
			/// Parses the source and returns next token.
			///</summary>
			public string NextToken()
			{
				if(position < length && delimiters.IndexOf(source[position]) >= 0)
				{
					// Returns a single delimiter char and leaves the rest for later calls.
					if(returnDelimiters)
						return source.Substring(position++, 1);

					do
					{
						position++;
					}
					while(position < length && delimiters.IndexOf(source[position]) >= 0);
				}

				// Thrown once only delimiters or nothing remain; call HasMoreTokens first to avoid
				// it.
				if(position >= length)
					throw new IndexOutOfRangeException();

				int s = position;

				// The first char is known not to be a delimiter, so the loop takes at least one
				// char.
				do
				{
					position++;
				}
				while(position < length && delimiters.IndexOf(source[position]) < 0);

				return source.Substring(s, position - s);
			} //  end function



			
			/// <summary>
			///	Calculates the number of times that this tokenizer's 
			///	nextToken method can be called before it generates an exception.
			/// The current position is not advanced.
			///
			/// <returns>
			/// the number of tokens remaining in the string using the current
			/// delimiter set.
			/// </returns>
			/// </summary>
			public int CountTokens()
			{
				int tokenCount			= 0;
				int delimiterCount		= 0;
				bool inTokeN			= false;
				int index				= position;
				
				while(index < length)
				{
					// Each delimiter counts on its own, matching NextToken, which returns them one
					// char at a time.
					if(delimiters.IndexOf(source[index++]) >= 0)
					{
						if(inTokeN)
						{
							tokenCount++;
							inTokeN = false;
						}
						delimiterCount++;
					}
					else
					{
						inTokeN	= true;
						
						// Jumps over the rest of the token so a token of any length counts once.
						while(index < length && delimiters.IndexOf(source[index]) < 0)
							index++;
					}
				}
		
				if(inTokeN) tokenCount++;

				// For "a,,b" with ',' as delimiter this gives 2, or 4 when delimiters are
				// returned.
				return returnDelimiters ? tokenCount + delimiterCount : tokenCount;
			} // end int
		#endregion
	} // end class
} //  end namespace IronXL.Extensions
