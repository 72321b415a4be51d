/*
 * Exception that carries a yexmxw code and, optionally, the Type and object involved. The
 * code-based constructors take their message from yexnbi.fvjdgi(code). The Type/instance
 * constructors take the message from the caller and set the same fixed code. The plain message
 * constructors leave the code at the default value of yexmxw.
 */
using System;

namespace IronXL.Extensions
{
	internal class yexmuu : Exception
	{
		private readonly yexmxw code;
		private Type licensedType;
		private object instance;

		public yexmxw maosby
		{
			get { return code; }
		}

		public Type LicensedType
		{
			get { return licensedType; }
		}

		public yexmuu()
		{
		}

		public yexmuu(string message) : base(message)
		{
		}

		public yexmuu(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// The message is derived from the code, so both always agree.
		/// </summary>
		public yexmuu(yexmxw code) : base(yexnbi.fvjdgi(code))
		{
			this.code = code;
		}

		public yexmuu(yexmxw code, Exception innerException) : base(yexnbi.fvjdgi(code), innerException)
		{
			this.code = code;
		}

		/// <summary>
		/// Both Type/instance constructors set the same code, so handlers can tell this form apart
		/// by maosby.
		/// </summary>
		public yexmuu(Type type, object instance, string message) : base(message)
		{
			licensedType = type;
			this.instance = instance;
			code = (yexmxw)yexryu.qobowp(9);
		}

		public yexmuu(Type type, object instance, string message, Exception innerException) : base(message, innerException)
		{
			licensedType = type;
			code = (yexmxw)yexryu.qobowp(9);
			this.instance = instance;
		}
	}
}
