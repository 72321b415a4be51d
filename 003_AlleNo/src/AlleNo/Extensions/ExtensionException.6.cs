using System;
namespace AlleNo.Extensions {
	/// <summary>
	/// Raised for general extension failures.
	/// </summary>
	internal sealed class ExtensionException : Exception
	{
		public ExtensionException(string message)
			: base(message)
		{
		}
	}
}
