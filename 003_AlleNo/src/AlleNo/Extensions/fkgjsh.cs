/*
 * Sealed fkgjrv implementation exposing one computed string property, xuhovd.
 */
namespace AlleNo.Extensions;

internal sealed class fkgjsh : fkgjrv
{
	private fkgjsu handler;

	private fkgjrg context;

	/// <summary>
	/// Evaluated anew on each read; the result is never stored.
	/// </summary>
	public string xuhovd => fkgjxv.ueyice(fkgozf.fmodpk(123050), fkgozg.fmodpn(2382));
}
