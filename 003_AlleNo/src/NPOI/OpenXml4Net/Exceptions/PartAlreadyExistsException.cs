using System;

namespace NPOI.OpenXml4Net.Exceptions
{
	/// <summary>
	/// Throws when trying to add a part and the part name already exists.
	/// </summary>
	/// <seealso cref="PackagePart" />
	/// <seealso cref="PackagePartName" />
	internal class PartAlreadyExistsException : InvalidOperationException
	{

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="PartAlreadyExistsException" /> class with a specified error
		/// message.
		/// </summary>
		/// <param name="message">
		/// The message that indicates the reason this exception is
		/// thrown.
		/// </param>
		public PartAlreadyExistsException(String message)
			: base(message)
		{
		}
	}
}
