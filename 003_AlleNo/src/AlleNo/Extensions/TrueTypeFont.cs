/*
 * Holds one font's tables as typed objects, on a qqyqxe base. Nine tables arrive through the
 * constructor and are typed non-nullable. Eight more are nullable, start null, and can only be
 * attached later through their setters, so code reading them must check for null. Every property
 * is a plain get/set without validation or copying, so replacing a table swaps the reference that
 * all holders of this object see.
 */
#nullable enable

namespace AlleNo.Extensions
{
	internal sealed class TrueTypeFont : qqyqxe
	{
		private qqyqyg headerTable;

		private qqyqyi horizontalHeaderTable;

		private qqyqyj maximumProfileTable;

		private qqyqyk horizontalMetricsTable;

		private qqyqyl indexToLocationTable;

		/// <summary>
		/// Holds the table passed in as nameTable and is exposed as Name.
		/// </summary>
		private qqyqys name;

		private qqyqym os2Table;

		private qqyqyq postScriptTable;

		/// <summary>
		/// This and the following nullable tables are not constructor arguments and stay null
		/// unless a caller sets them afterwards.
		/// </summary>
		private qqyrbd? controlValueTable;

		private qqyrbf? fontProgramTable;

		private qqyrbe? controlValueProgramTable;

		private qqyqza? glyphDataTable;

		private qqyqyh? horizontalDeviceMetricsTable;

		private qqyqyx? kerningTable;

		private qqyqyn? gridFittingTable;

		private qqyqyo? verticalDeviceMetricsTable;

		/// <summary>
		/// Required like the first eight tables even though it is declared after the optional ones;
		/// the constructor assigns it last.
		/// </summary>
		private qqyrac characterMapTable;

		public qqyqyg HeaderTable
		{
			get
			{
				return headerTable;
			}
			set
			{
				headerTable = value;
			}
		}

		public qqyqyi HorizontalHeaderTable
		{
			get
			{
				return horizontalHeaderTable;
			}
			set
			{
				horizontalHeaderTable = value;
			}
		}

		public qqyqyj MaximumProfileTable
		{
			get
			{
				return maximumProfileTable;
			}
			set
			{
				maximumProfileTable = value;
			}
		}

		public qqyqyk HorizontalMetricsTable
		{
			get
			{
				return horizontalMetricsTable;
			}
			set
			{
				horizontalMetricsTable = value;
			}
		}

		public qqyqyl IndexToLocationTable
		{
			get
			{
				return indexToLocationTable;
			}
			set
			{
				indexToLocationTable = value;
			}
		}

		/// <summary>
		/// Read and written by name; it returns the same object that was passed as nameTable.
		/// </summary>
		public qqyqys Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public qqyqym OS2Table
		{
			get
			{
				return os2Table;
			}
			set
			{
				os2Table = value;
			}
		}

		public qqyqyq PostScriptTable
		{
			get
			{
				return postScriptTable;
			}
			set
			{
				postScriptTable = value;
			}
		}

		/// <summary>
		/// Null until assigned, like each optional table property below.
		/// </summary>
		public qqyrbd? ControlValueTable
		{
			get
			{
				return controlValueTable;
			}
			set
			{
				controlValueTable = value;
			}
		}

		public qqyrbf? FontProgramTable
		{
			get
			{
				return fontProgramTable;
			}
			set
			{
				fontProgramTable = value;
			}
		}

		public qqyrbe? ControlValueProgramTable
		{
			get
			{
				return controlValueProgramTable;
			}
			set
			{
				controlValueProgramTable = value;
			}
		}

		public qqyqza? GlyphDataTable
		{
			get
			{
				return glyphDataTable;
			}
			set
			{
				glyphDataTable = value;
			}
		}

		public qqyqyh? HorizontalDeviceMetricsTable
		{
			get
			{
				return horizontalDeviceMetricsTable;
			}
			set
			{
				horizontalDeviceMetricsTable = value;
			}
		}

		public qqyqyx? KerningTable
		{
			get
			{
				return kerningTable;
			}
			set
			{
				kerningTable = value;
			}
		}

		public qqyqyn? GridFittingTable
		{
			get
			{
				return gridFittingTable;
			}
			set
			{
				gridFittingTable = value;
			}
		}

		public qqyqyo? VerticalDeviceMetricsTable
		{
			get
			{
				return verticalDeviceMetricsTable;
			}
			set
			{
				verticalDeviceMetricsTable = value;
			}
		}

		/// <summary>
		/// Set by the constructor, so it can be read without a null check unless a caller later
		/// assigns null.
		/// </summary>
		public qqyrac CharacterMapTable
		{
			get
			{
				return characterMapTable;
			}
			set
			{
				characterMapTable = value;
			}
		}

		/// <summary>
		/// Arguments are stored through the properties in parameter order. Non-nullable annotations
		/// are not enforced at run time, so a null argument is stored as is.
		/// </summary>
		public TrueTypeFont(qqyqyg header, qqyqyi horizontalHeader, qqyqyj maximumProfile, qqyqyk horizontalMetrics, qqyqyl indexToLocation, qqyqys nameTable, qqyqym os2, qqyqyq postScript, qqyrac characterMap)
		{
			HeaderTable = header;
			HorizontalHeaderTable = horizontalHeader;
			MaximumProfileTable = maximumProfile;
			HorizontalMetricsTable = horizontalMetrics;
			IndexToLocationTable = indexToLocation;
			Name = nameTable;
			OS2Table = os2;
			PostScriptTable = postScript;
			CharacterMapTable = characterMap;
		}
	}
}
