/*
 * Declares four internal exception types. Two derive directly from Exception and offer the usual
 * parameterless, message and message-plus-inner constructors. The other two derive from
 * BaseSoftwareException and only pass a message, or a message with an inner exception, through to
 * it.
 */
using System;

namespace AlleNo.Extensions;

internal class LicenceKeyException : Exception
{
    public LicenceKeyException() { }
    public LicenceKeyException(string message) : base(message) { }
    public LicenceKeyException(string message, Exception innerException) : base(message, innerException) { }
}

/// <summary>
/// Has no parameterless constructor, so every throw must supply a message.
/// </summary>
internal class IronSoftwareException : BaseSoftwareException
{
    public IronSoftwareException(string message) : base(message) { }
    public IronSoftwareException(string message, Exception innerException) : base(message, innerException) { }
}

internal class IronSoftwareDebugException : BaseSoftwareException
{
    public IronSoftwareDebugException(string message) : base(message) { }
    public IronSoftwareDebugException(string message, Exception innerException) : base(message, innerException) { }
}

internal class IronSoftwareInternalException : Exception
{
    public IronSoftwareInternalException() { }
    public IronSoftwareInternalException(string message) : base(message) { }
    public IronSoftwareInternalException(string message, Exception innerException) : base(message, innerException) { }
}
