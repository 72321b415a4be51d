/*
 * Takes a snapshot of another dxrdos. It copies each value once at construction but replaces
 * yecyys with a fixed string, and keeps the source's yecyys available as cjxtkd.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions;

internal class dxrdoj : dxrdos
{
	private readonly Assembly assembly;

	/// <summary>
	/// Copied once from the source, so it does not change after construction, even if the source's
	/// value does.
	/// </summary>
	private readonly DateTime createdAt;

	private readonly string displayKey;

	private readonly string sourceKey;

	private readonly string firstValue;

	private readonly string secondValue;

	private readonly string thirdValue;

	private readonly string fourthValue;

	public Assembly yecyyq => assembly;

	public DateTime yecyyr => createdAt;

	public string yecyys => displayKey;

	public string cjxtkd => sourceKey;

	public string yecyyt => firstValue;

	public string yecyyu => secondValue;

	public string yecyyv => thirdValue;

	public string yecyyw => fourthValue;

	public dxrdoj(dxrdos source)
	{
		assembly = source.yecyyq;
		createdAt = source.yecyyr;
		// Does not copy source.yecyys here. That value is stored in sourceKey instead.
		displayKey = dxrdqr.kfvkop(29791);
		sourceKey = source.yecyys;
		firstValue = source.yecyyt;
		secondValue = source.yecyyu;
		thirdValue = source.yecyyv;
		fourthValue = source.yecyyw;
	}
}
