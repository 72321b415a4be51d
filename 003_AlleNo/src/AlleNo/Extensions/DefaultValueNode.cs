/*
 * Node whose yvdvvr value is a new instance of sycmsn.xjnlip, made by Activator.CreateInstance on
 * each read.
 */
using System;

namespace AlleNo.Extensions;

internal sealed class DefaultValueNode : qqypzv
{
	public override object yvdvvr
	{
		get
		{
			return Activator.CreateInstance(sycmsn.xjnlip);
		}
	}

	public DefaultValueNode(qqyqaz typeInfo)
		: base((qqypxm)qqytdz.bvtfwh(20), typeInfo)
	{
	}
}
