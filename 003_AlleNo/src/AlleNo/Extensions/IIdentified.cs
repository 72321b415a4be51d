/*
 * Marks a type that carries a string identifier which callers can both read and replace.
 */
namespace AlleNo.Extensions;

internal interface IIdentified
{
	string Identifier { get; set; }
}
