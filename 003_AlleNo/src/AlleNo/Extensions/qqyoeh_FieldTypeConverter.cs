/*
 * Builds three lookup tables at type initialization: kind by name, descriptor by kind and name by
 * kind. Every name and descriptor part is produced by decoding a string-table entry through
 * EncodedText with a key from the constant table. A descriptor combines a container, a member that
 * the container returns from vktqip, and a label. GetDescriptor reads the descriptor table and
 * casts the entry. The three node classes each copy their fields into a fixed-size part array,
 * placing each field at an index taken from the constant table, and wrap that array in a qqyoda.
 */
using System.Collections;
using AlleNo.Extensions;

namespace AlleNo.Extensions;

internal sealed class ValueKindTable
{
	internal static readonly IDictionary KindsByName;

	internal static readonly IDictionary DescriptorsByKind;

	internal static readonly IDictionary NamesByKind;

	private ValueKindTable()
	{
	}

	static ValueKindTable()
	{
		KindsByName = qqynwx.bfsppj();
		DescriptorsByKind = qqynwx.bfsppj();
		NamesByKind = qqynwx.bfsppj();

		// Each descriptor has its own scope, label and container objects, built from decoded text
		// before the descriptor that uses them.
		qqynvw scope = new qqynvw(Text(200864, 3027));
		qqynvw label = new qqynvw(Text(201052, 2151));
		qqynwa container = new qqynwa(scope, new qqynvw(Text(201288, 3028)), new qqynvw(Text(201572, 3029)));
		qqynzk descriptor = new qqynzk(container, container.vktqip(qqynvw.wlasgv, new qqynvw(Text(203092, 3034)), qqytdz.bvtfwh(1) != 0), label);
		DescriptorsByKind[qqyoeg.lxmrul] = descriptor;

		// Kind lxmruo gets a second descriptor built from the same decoded inputs as lxmrul, not
		// the same object.
		scope = new qqynvw(Text(200864, 3027));
		label = new qqynvw(Text(201052, 2151));
		container = new qqynwa(scope, new qqynvw(Text(201288, 3028)), new qqynvw(Text(201572, 3029)));
		descriptor = new qqynzk(container, container.vktqip(qqynvw.wlasgv, new qqynvw(Text(203092, 3034)), qqytdz.bvtfwh(1) != 0), label);
		DescriptorsByKind[qqyoeg.lxmruo] = descriptor;

		scope = new qqynvw(Text(203975, 3031));
		label = new qqynvw(Text(204272, 3032));
		container = new qqynwa(scope, new qqynvw(Text(204521, 3015)), new qqynvw(Text(204674, 3033)));
		descriptor = new qqynzk(container, container.vktqip(qqynvw.wlasgv, new qqynvw(Text(202939, 1583)), qqytdz.bvtfwh(1) != 0), label);
		DescriptorsByKind[qqyoeg.lxmrum] = descriptor;

		scope = new qqynvw(Text(203341, 3035));
		label = new qqynvw(Text(203622, 1923));
		container = new qqynwa(scope, new qqynvw(Text(197663, 935)), new qqynvw(Text(197896, 3036)));
		descriptor = new qqynzk(container, container.vktqip(qqynvw.wlasgu, new qqynvw(Text(203822, 946)), qqytdz.bvtfwh(1) != 0), label);
		DescriptorsByKind[qqyoeg.lxmrup] = descriptor;

		// Kinds lxmrun and lxmrup likewise get separate descriptors built from identical inputs.
		scope = new qqynvw(Text(203341, 3035));
		label = new qqynvw(Text(203622, 1923));
		container = new qqynwa(scope, new qqynvw(Text(197663, 935)), new qqynvw(Text(197896, 3036)));
		descriptor = new qqynzk(container, container.vktqip(qqynvw.wlasgu, new qqynvw(Text(203822, 946)), qqytdz.bvtfwh(1) != 0), label);
		DescriptorsByKind[qqyoeg.lxmrun] = descriptor;

		// The name table and the kind table use the same text and key pairs, so each of the five
		// kinds maps back to its own name.
		KindsByName[Text(197912, 3037)] = qqyoeg.lxmrul;
		KindsByName[Text(202690, 3025)] = qqyoeg.lxmrum;
		KindsByName[Text(200721, 3026)] = qqyoeg.lxmrun;
		KindsByName[Text(201598, 50)] = qqyoeg.lxmruo;
		KindsByName[Text(201606, 3030)] = qqyoeg.lxmrup;

		NamesByKind[qqyoeg.lxmrul] = Text(197912, 3037);
		NamesByKind[qqyoeg.lxmrum] = Text(202690, 3025);
		NamesByKind[qqyoeg.lxmrun] = Text(200721, 3026);
		NamesByKind[qqyoeg.lxmruo] = Text(201598, 50);
		NamesByKind[qqyoeg.lxmrup] = Text(201606, 3030);
	}

	/// <summary>
	/// Combines a string-table entry with a key from the constant table, which becomes the seed for
	/// the keyed decode.
	/// </summary>
	private static string Text(int textId, int keyId)
	{
		return EncodedText.Decode(qqytdy.bvtfwe(textId), qqytdz.bvtfwh(keyId));
	}

	/// <summary>
	/// Only the five kinds registered in the static constructor have descriptors in this table.
	/// </summary>
	public static qqynzk GetDescriptor(qqyoca kind)
	{
		return (qqynzk)DescriptorsByKind[kind];
	}
}

internal sealed class SixPartNode : qqyoai
{
	internal readonly qqyobx Third;

	internal readonly qqyobx Fourth;

	internal readonly qqyobx First;

	internal readonly qqyobx Second;

	internal readonly qqyobx Fifth;

	internal readonly qqyobx Sixth;

	/// <summary>
	/// The slot for each field comes from the constant table rather than from the order in which
	/// the fields are declared.
	/// </summary>
	public override qqyoan yljykk()
	{
		qqyoai[] parts = new qqyoai[qqytdz.bvtfwh(8)];
		parts[qqytdz.bvtfwh(1)] = First;
		parts[qqytdz.bvtfwh(0)] = Second;
		parts[qqytdz.bvtfwh(5)] = Third;
		parts[qqytdz.bvtfwh(6)] = Fourth;
		parts[qqytdz.bvtfwh(7)] = Fifth;
		parts[qqytdz.bvtfwh(4)] = Sixth;
		return new qqyoda(parts);
	}
}

internal sealed class KindedNode : qqyoai
{
	private readonly qqyoao Head;

	private readonly qqyoca Kind;

	public override qqyoan yljykk()
	{
		qqyoai[] parts = new qqyoai[qqytdz.bvtfwh(5)];
		parts[qqytdz.bvtfwh(1)] = Head;
		parts[qqytdz.bvtfwh(0)] = Kind;
		return new qqyoda(parts);
	}
}

internal sealed class CountedNode : qqyoai
{
	private readonly int Count;

	private readonly qqyobx First;

	private readonly qqyobx Second;

	private readonly qqyobx Third;

	public override qqyoan yljykk()
	{
		qqyoai[] parts = new qqyoai[qqytdz.bvtfwh(7)];
		// Count is wrapped in a new qqyobx so that it can sit in the part array next to the three
		// other fields.
		parts[qqytdz.bvtfwh(1)] = new qqyobx(Count);
		parts[qqytdz.bvtfwh(0)] = First;
		parts[qqytdz.bvtfwh(5)] = Second;
		parts[qqytdz.bvtfwh(6)] = Third;
		return new qqyoda(parts);
	}
}
