/*
 * Immutable copy of an IForeignTestScan: the constructor reads each source member once, so later
 * changes to the source, including its clock-based Timestamp, no longer show.
 */
using AlleNo.Extensions;
using System;
using System.Reflection;
namespace AlleNo.Extensions;
internal class ScanInfoSnapshot : IForeignTestScan
{
	private readonly Assembly assembly;

	private readonly DateTime timestamp;

	private readonly string title;

	private readonly string originalTitle;

	private readonly string notice;

	private readonly string publisher;

	private readonly string configuration;

	private readonly string licensee;

	public Assembly Assembly => assembly;

	public DateTime Timestamp => timestamp;

	public string Title => title;

	public string OriginalTitle => originalTitle;

	public string Notice => notice;

	public string Publisher => publisher;

	public string Configuration => configuration;

	public string Licensee => licensee;

	public ScanInfoSnapshot(IForeignTestScan source)
	{
		assembly = source.Assembly;
		configuration = source.Configuration;
		// Captured once here; with a ScanInfo source this records when the snapshot was built.
		timestamp = source.Timestamp;
		publisher = source.Publisher;
		licensee = source.Licensee;
		// The source's title is replaced by a ProtectedStrings value and survives only in
		// OriginalTitle.
		title = ProtectedStrings.Get(29967);
		originalTitle = source.Title;
		notice = source.Notice;
	}
}
