/*
 * Evaluates an order-dependent operator on a function at a point, choosing between the plain
 * value, a direct mafhex.sselhy call for whole positive orders, or sselhy over a power-weighted
 * integral.
 */
using System;

namespace AlleNo.Extensions
{
	internal static class mafhey
	{
		public static double pqsvlm(Func<double,double> function,double point,double order,double lowerBound = 0.0d,int steps = 128)
		{
			if (System.Math.Abs(order) < maflmq.lhgaqd(113))
			{
				return function(point);
			}
			if (order > maflmq.lhgaqd(0) && System.Math.Abs(order - (double)((int)order)) < maflmq.lhgaqd(113))
			{
				return mafhex.sselhy(function, point, (int)order);
			}
			int derivativeOrder = (int)System.Math.Ceiling(order) + maflmq.lhgaqa(0);
			// Clamps the order passed to sselhy to no less than lhgaqa(0).
			if (derivativeOrder < maflmq.lhgaqa(0))
			{
				derivativeOrder = maflmq.lhgaqa(0);
			}
			double exponent = (double)derivativeOrder - order - maflmq.lhgaqd(15);
			// Each x that sselhy evaluates gets its own integral from lowerBound to x.
			double integral = mafhex.sselhy((double x) => mafhfi.uhxcty((double t) => System.Math.Pow(x - t, exponent) * function(t), lowerBound, x, steps), point, derivativeOrder);
			return integral / mafhfp.sktqhq((double)derivativeOrder - order);
		}
	}
}
