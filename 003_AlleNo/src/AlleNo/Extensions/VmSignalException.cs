using System;

namespace AlleNo.Extensions {

/// <summary>
/// Empty marker exception carrying no message or data.
/// </summary>
internal sealed class VmSignalException : Exception {

	public VmSignalException() { }

}}
