using System;
using System.ComponentModel;

namespace AlleNo.Extensions;

/// <summary>
/// Read-only descriptive details of a product, taken from an assembly and its attributes.
/// </summary>
internal interface IProductInfo
{
	System.Reflection.Assembly Assembly { get; }

	DateTime ReleaseDate { get; }

	string Title { get; }

	string Version { get; }

	string InformationalVersion { get; }

	string Company { get; }

	string Product { get; }

	string Description { get; }

	string Copyright { get; }

	string Configuration { get; }

	string Trademark { get; }

	string Culture { get; }
}
