/*
 * Holds seven boolean switches and three string lists for content choices, with no logic of its
 * own.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
	internal sealed class ContentOptions
	{
		public bool FirstFlag { get; set; }

		public bool SecondFlag { get; set; }

		public bool ThirdFlag { get; set; }

		/// <summary>
		/// None of the three lists has an initializer, so each is null until assigned and must be
		/// created before adding entries.
		/// </summary>
		public List<string> FirstList { get; set; }

		public bool FourthFlag { get; set; }

		public bool FifthFlag { get; set; }

		public bool SixthFlag { get; set; }

		public List<string> SecondList { get; set; }

		public bool SeventhFlag { get; set; }

		public List<string> ThirdList { get; set; }
	}
}
