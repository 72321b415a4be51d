/*
 * Source of a product name plus its version, both as text and as a parsed System.Version.
 */
namespace AlleNo.Extensions;

internal interface IVersionSource
{
	string GetProductName();

	string GetVersionText();

	System.Version GetVersion();
}
