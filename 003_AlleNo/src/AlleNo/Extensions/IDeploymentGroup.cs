/*
 * Groups several deployments into one list that is deployed together, with a force flag passed to
 * Deploy.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions;

internal interface IDeploymentGroup
{
	List<IDeployment> Deployments { get; }

	void Deploy(bool force);
}
