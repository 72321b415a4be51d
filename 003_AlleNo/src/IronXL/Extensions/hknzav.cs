/*
 * Abstract factory whose one method builds an hknyyh from a name, a Type and a value.
 */
using System;
namespace IronXL.Extensions
{
	internal abstract class hknzav
	{
		public abstract hknyyh dgsqtm(string name, Type type, object value);

		protected hknzav()
		{
		}
	}
}
