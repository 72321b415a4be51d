/*
 * A node whose value, read through rtnivl, is a new instance made from rtnivk.vtqkka on every
 * read.
 */
using System;

namespace AlleNo.Extensions
{
	internal sealed class mafhyu : mafhyd
	{
		public mafhyu(mafhzh valueType)
			: base((mafhvu)maflmq.lhgaqa(24), valueType)
		{
		}

		public override object rtnivl
		{
			get
			{
				return Activator.CreateInstance(rtnivk.vtqkka);
			}
		}
	}
}
