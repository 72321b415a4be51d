/*
 * Groups an fkgjyn owner with four arrays sized by fkgozg.fmodpn when constructed.
 */
using System;

namespace AlleNo.Extensions;

internal sealed class TableState
{
    public fkgjyn Owner;

    public int[] PrimaryTable = new int[fkgozg.fmodpn(36)];

    public int[] SecondaryTable = new int[fkgozg.fmodpn(35)];

    public int[] Values = new int[fkgozg.fmodpn(1166)];

    /// <summary>
    /// Sized with the same fkgozg.fmodpn argument as Values.
    /// </summary>
    public byte[] Flags = new byte[fkgozg.fmodpn(1166)];
}
