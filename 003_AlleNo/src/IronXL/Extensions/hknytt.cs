/*
 * An exception that carries an hknzax error code, plus the Type and value involved when the
 * failure concerns a value. The code-based constructors build the message with hknzbf.pscojc,
 * while the type/value constructors set the code to InvalidValue. GetObjectData and the protected
 * constructor write and read the same three entries, so these fields survive serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace IronXL.Extensions
{
    internal class hknytt : Exception
    {
        private readonly hknzax errorCode;

        private Type targetType;

        private object value;

        public hknzax ErrorCode
        {
            get
            {
                return this.errorCode;
            }
        }

        public Type TargetType
        {
            get
            {
                return this.targetType;
            }
        }

        /// <summary>
        /// The message-only constructors leave errorCode at the enum's default value, and
        /// targetType and value stay null.
        /// </summary>
        public hknytt()
        {
        }

        public hknytt(string message) : base(message)
        {
        }

        public hknytt(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// The message comes from the error code, so callers pass only the code.
        /// </summary>
        public hknytt(hknzax errorCode) : base(hknzbf.pscojc(errorCode))
        {
            this.errorCode = errorCode;
        }

        public hknytt(hknzax errorCode, Exception innerException) : base(hknzbf.pscojc(errorCode), innerException)
        {
            this.errorCode = errorCode;
        }

        /// <summary>
        /// Always records InvalidValue as the code, whatever message is given.
        /// </summary>
        public hknytt(Type type, object value, string message) : base(message)
        {
            this.targetType = type;
            this.value = value;
            this.errorCode = hknzax.InvalidValue;
        }

        public hknytt(Type type, object value, string message, Exception innerException) : base(message, innerException)
        {
            this.targetType = type;
            this.errorCode = hknzax.InvalidValue;
            this.value = value;
        }

        /// <summary>
        /// The keys must match those in GetObjectData; _errcode is read back as an int and cast to
        /// hknzax.
        /// </summary>
        protected hknytt(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.errorCode = (hknzax)info.GetInt32("_errcode");
            this.value = info.GetValue("_value", typeof(object));
            this.targetType = (Type)info.GetValue("_type", typeof(Type));
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data is written first. The code is stored as an int, which is why the
            // deserializing constructor reads it with GetInt32.
            base.GetObjectData(info, context);
            info.AddValue("_value", this.value);
            info.AddValue("_type", this.targetType);
            info.AddValue("_errcode", (int)this.errorCode, typeof(int));
        }
    }
}
