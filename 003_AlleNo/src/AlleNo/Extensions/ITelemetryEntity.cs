/*
 * Telemetry record stored through Azure Tables, combining product, identifier and version with a
 * count and a free-form property bag.
 */
using System.Collections.Generic;
using Azure.Data.Tables;

namespace AlleNo.Extensions;

internal interface ITelemetryEntity : ITableEntity
{
	string Product { get; set; }

	string Identifier { get; set; }

	string Version { get; set; }

	int Count { get; set; }

	Dictionary<string, object> Properties { get; set; }
}
