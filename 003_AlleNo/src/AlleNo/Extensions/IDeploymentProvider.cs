/*
 * Supplies the deployments that belong to a given name and assembly, as a lazily enumerable
 * sequence.
 */
using System.Collections.Generic;
using System.Reflection;

namespace AlleNo.Extensions;

internal interface IDeploymentProvider
{
	IEnumerable<IDeployment> GetDeployments(string name, Assembly assembly);
}
