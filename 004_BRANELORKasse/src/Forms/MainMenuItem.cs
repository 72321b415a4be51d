/*
 * Navigation targets that MainMenuPanel reports, one per menu button except Administration.
 */
namespace BRANELOR.Kasse.Forms
{
	public enum MainMenuItem
	{
		Login,
		Kasse,
		Kunden,
		Produkte,
		Beenden,
		Abmelden
	}
}
