using System;
using NPOI.Util;

namespace NPOI.OpenXml4Net.Exceptions
{
	/// <summary>
	/// Signals a general / unspecified exception in OpenXML4Net. Used just like
	/// any other runtime exceptions.
	/// </summary>
	internal class OpenXML4NetRuntimeException : RuntimeException
	{
		/// <summary>
		/// creates a OpenXML4NetRuntimeException
		/// </summary>
		/// <param name="msg">Exception message.</param>
		public OpenXML4NetRuntimeException(String msg)
			: base(msg)
		{

		}

		/// <summary>
		/// creates a OpenXML4NetRuntimeException
		/// </summary>
		/// <param name="msg">Exception message.</param>
		/// <param name="reason">Exception reason.</param>
		public OpenXML4NetRuntimeException(String msg, Exception reason)
			: base(msg, reason)
		{

		}
	}
}
