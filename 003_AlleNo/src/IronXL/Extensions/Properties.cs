using System;
using System.IO;
using System.Text;
using System.Collections;

namespace IronXL.Extensions
{
	/// <summary>
	/// Loads a Java Properties file, as defined in the Sun Java API.
	/// </summary>
	/// <remarks>
	/// The ordering of items is not maintained. The collection can be enumerated
	/// in <see cref="System.Collections.DictionaryEntry"/> objects and gives
	/// access to its keys.
	/// </remarks>
	internal sealed class Properties
	{
		#region Fields

		private Hashtable hashtable = null;

		private const string Whitespace = " \t\r\n\f";
		private const string KeyTerminators = "=: \t\r\n\f";
		private const string Separators = "=:";
		#endregion


		#region Constructors

			/// <summary>
			/// Initialisation constructor for the Properties class.
			/// </summary>
			public Properties()
			{
				hashtable = new Hashtable();
			}
		
		#endregion


		#region Functions

/// <summary>
/// Removes the element with the specified key and returns its value.
/// </summary>
public string Remove(string key) 
{
	// Removes the object with the specified key from the Hashtable.
	string href = (string) hashtable[key];

	// Remove
	hashtable.Remove(key);

	return href;
}

			/// <summary>
			/// allows foreach(DictionaryEntry) to work as if Properties were a group
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return hashtable.GetEnumerator();
			}


			/// <summary>
			/// Indicates whether the Properties contains an element with the specified key. 
			/// </summary>
			public bool ContainsKey(string key)
			{
				return (hashtable.ContainsKey(key));
			}


			/// <summary>
			/// Adds an element with the specified key and value to the Properties.
			/// </summary>
			public void Add(string key, string href)
			{
				// An existing key is overwritten, so for a key given twice in a file the last
				// value wins.
				hashtable[key] = href;
			}
			

			
			/// <summary>
			/// Adds a set of elements from another Properties to the current Properties.
			/// </summary>
			public void AddAll(Properties other)
			{
				// Keys from the other table overwrite keys already present here.
				foreach(string key in other.Keys)
					hashtable[key] = other[key];
			}
			

			/// <summary>
			/// Gets the number of elements in the Properties.
			/// </summary>
			public int Count 
			{
				get 
				{
					return hashtable.Count;
				}
			}
			 
			/// <summary>
			/// Gets or sets the element with the specified key of the Properties.
			/// </summary>
			public string this[string key]
			{
				get 
				{
					// A missing key yields null rather than throwing.
					return (string) hashtable[key];
				}
				set 
				{
					hashtable[key] = value;
				}
			}


			/// <summary>
			/// Gets an ICollection containing the key elements of the Properties.
			/// </summary>
			public ICollection Keys
			{
				get
				{
					return hashtable.Keys;
				}
			}


			/// <summary>
			/// Clears all element within the Properties
			/// </summary>
			public void Clear()
			{
				hashtable.Clear();
			}
		#endregion

		#region Load
/// <summary>
///	Read data from a <see cref="Stream"/> object using a basic Java-style 
///	Properties syntax. Comment lines start with '#' or '!', a line ending in an
/// odd number of backslashes continues on the next line, and keys are separated
/// from values by '=', ':' or whitespace.
/// </summary>
public void Load(Stream stream)
{
	StreamReader streamReader = new StreamReader(stream, System.Text.Encoding.GetEncoding("iso-8859-1")); 

	while(true) 
	{
		// Get line
		string readLine = streamReader.ReadLine(); 

		// End Of Data/Stream
		if ( readLine == null ) 
			return;

		// Empty lines are skipped here; a line of only whitespace is skipped once the scan below
		// reaches its end.
		if ( readLine.Length <= 0 )
			continue;

		int readLineLength = readLine.Length;

		// First significant line data char.
		int start;

		for ( start = 0; start < readLineLength; start ++ )
			if ( Whitespace.IndexOf ( readLine [ start ] ) == -1 )
				break;

		if ( start == readLineLength ) 
			continue; 

		char firstChar = readLine [ start ];
	
		// Skip comments
		if ( firstChar == '#' ) 
			continue;

		if ( firstChar == '!' )
			continue;
          
		// If n lines.
		while ( ContinuesLine ( readLine ) ) 
		{
			// New line.
			string line				= streamReader.ReadLine ( );

			// The end of the stream has been reached.
			if ( line == null )
				line				= "";

			// Drops the last backslash only; an even run before it stays, so "a\\\" joined with
			// "b" becomes "a\\b".
			string lstripLine		= readLine.Substring(0, readLineLength - 1);

			// Skip white-space.
			int countIndex;

			for ( countIndex = 0; countIndex < line.Length; countIndex ++ )
			 	if ( Whitespace.IndexOf(line[countIndex]) == -1 )
					break;

			// Leading whitespace of the continuation line is dropped, so indented continuations
			// join without gaps.
			line				= line.Substring ( countIndex, line.Length - countIndex );
			readLine			= string.Concat ( lstripLine, line );
			readLineLength		= readLine.Length;
		} // end while

		// Properties Separator/Delimiter
		int separaterIndex;
		 
		// A backslash skips the next char, so an escaped '=', ':' or space stays inside the key.
		for ( separaterIndex = start; separaterIndex < readLineLength; separaterIndex ++ )
		{
			char currentChar = readLine[separaterIndex];

			// escaped Character
			if ( currentChar == '\\' )
				separaterIndex ++;
			else
			if ( KeyTerminators.IndexOf ( currentChar ) != -1 )
				break;
		}

		// Skip white-space after the key.
		int strKeyWordEndIndex;

		// Whitespace, then at most one '=' or ':', then more whitespace is the separator; "key = =
		// v" gives the value "= v".
		for ( strKeyWordEndIndex = separaterIndex; strKeyWordEndIndex < readLineLength; strKeyWordEndIndex ++ )
			if ( Whitespace.IndexOf ( readLine[strKeyWordEndIndex] ) == -1 )
				break;

		// Skip one '=' or ':'.
		if ( strKeyWordEndIndex < readLineLength && Separators.IndexOf ( readLine[strKeyWordEndIndex] ) != -1 )
			strKeyWordEndIndex ++;

		// Skip white-space before the value.
		while ( strKeyWordEndIndex < readLineLength )
			if ( Whitespace.IndexOf ( readLine[strKeyWordEndIndex] ) == -1 )
				break;
			else
				strKeyWordEndIndex ++;
		
		// Get Properties File Line KeyWord
		string keyWord			= readLine.Substring(start, (separaterIndex - start));

		// Get Value.
		string value = separaterIndex < readLineLength ? readLine.Substring(strKeyWordEndIndex, readLineLength - strKeyWordEndIndex) : "";

		// Convert escapes.
		keyWord			= Unescape(keyWord);
		value			= Unescape(value);
		
		// add keyWord & value to .NET IDictionary
		Add ( keyWord, value );

	} // end while
} // end void


/// <summary>
/// Replaces backslash escapes ('\t', '\r', '\n', '\f' and Java-style Unicode
/// escapes such as '\u0259') with the characters they stand for. Any other
/// escaped character is emitted as itself.
/// </summary>
private string Unescape(string text)
{
	int length = text.Length;
	StringBuilder emittedBuffer = new StringBuilder(length);

	for(int index = 0; index < length; )
	{
		char readChar = text[index++];

		if(readChar != '\\') // re-emit char.
		{
			emittedBuffer.Append(readChar);
			continue;
		}

		// A lone backslash at the end of the text throws IndexOutOfRangeException here.
		readChar = text[index++];

		if(readChar == 'u') // Unicode hex value.
		{
			int hexValue = 0;

			for(int checkCount = 0; checkCount < 4; checkCount++)
			{
				readChar = text[index++];

				switch(readChar)
				{
					case '0': case '1': case '2': case '3' : case '4' : case '5':
					case '6': case '7': case '8': case '9':
						hexValue = (hexValue << 4) + readChar - '0';
						break;
					case 'a': case 'b': case 'c': case 'd' : case 'e' : case 'f':
						hexValue = (hexValue << 4) + 10 + readChar - 'a';
						break;
					case 'A': case 'B': case 'C': case 'D' : case 'E' : case 'F':
						hexValue = (hexValue << 4) + 10 + readChar - 'A';
						break;
					default:
						throw new ArgumentException("Unexpected char in unicode escape.");
				}
			}
			emittedBuffer.Append((char)hexValue);
		} 
		else // re-emit backslash-escaped chars as only single chars.
		{
			// Any other escaped char, such as '\\', '=', ':' or '#', is emitted as itself without
			// the backslash.
			if(readChar == 't') readChar = '\t';
			else
			if(readChar == 'r') readChar = '\r';
			else
			if(readChar == 'n') readChar = '\n';
			else
			if(readChar == 'f') readChar = '\f';

			emittedBuffer.Append(readChar);
		}
	}

	return emittedBuffer.ToString();
} // end string


/// <summary>
/// Indicates whether a line ends in an odd number of backslashes and so
/// continues on the next line.
/// </summary>
private bool ContinuesLine(string line)
{
	int slashCount = 0;
	int index = line.Length - 1;

	// Counts only the backslashes at the end of the line; "a\\" has two and does not continue,
	// "a\\\" has three and does.
	while ( index >= 0 && line[index--] == '\\' )
		slashCount ++;

	return slashCount % 2 == 1;
} // end bool
		#endregion
	} // end class

} //  end namespace.
