/*
 * Abstract extension base giving subclasses a protected fkglug value, nbgwjt.
 */
namespace AlleNo.Extensions;

internal abstract class fkglsl : fkglse
{
	protected fkglug nbgwjt;
}
