/*
 * Contract for one deployable unit tied to an assembly, exposing its name, paths and deployed
 * state, with Deploy and Cleanup actions.
 */
using System.ComponentModel;
using System.IO;
using System.Reflection;
using AlleNo.Extensions;

namespace AlleNo.Extensions;

[EditorBrowsable(EditorBrowsableState.Never)]
internal interface IDeployment
{
	string ActualPath { get; }

	Assembly Assembly { get; }

	bool IsDeployed { get; }

	string Name { get; }

	string Path { get; }

	void Cleanup();

	void Deploy();
}
