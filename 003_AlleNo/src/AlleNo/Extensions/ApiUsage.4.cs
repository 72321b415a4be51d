/*
 * Defines two signed records stored through StoredRecord. ApiUsage holds a list of named usage
 * values for a machine id and user name, and DevStatus holds the outcome of a check for one
 * machine and project. Each record builds a checksum over its fields in ComputeSignature and
 * stores it in Signature when constructed. IsValid recomputes that checksum and compares, so a
 * field changed after construction needs re-signing. DevStatus also uses IsExpired to decide when
 * to repeat its check, based on the last check time, the stored response and a fixed interval.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json.Serialization;

namespace AlleNo.Extensions
{
	[SecureStorage(true)]
	[RecordName("ApiUsage")]
	internal class ApiUsage : StoredRecord<ApiUsage>
	{
		private List<ApiUsageData> apiUsageDataList;

		[JsonPropertyName("ApiUsageDataList")]
		public List<ApiUsageData> ApiUsageDataList
		{
			get
			{
				return apiUsageDataList;
			}
			set
			{
				apiUsageDataList = value;
			}
		}

		/// <summary>
		/// Valid only with a non-empty Id and Detail, at least one usage entry, and a Signature
		/// equal to a fresh checksum. A null or empty list fails even if it is signed.
		/// </summary>
		[JsonIgnore]
		public override bool IsValid
		{
			get
			{
				if (string.IsNullOrEmpty(Id) || string.IsNullOrEmpty(Detail))
				{
					return false;
				}
				List<ApiUsageData> list = ApiUsageDataList;
				if (list != null && list.Count > 0 && Signature != null)
				{
					return Signature == ComputeSignature();
				}
				return false;
			}
		}

		[JsonIgnore]
		public override string Key
		{
			get
			{
				return key;
			}
			set
			{
				key = value;
			}
		}

		/// <summary>
		/// Entries are appended in list order, name then value with no separator, followed by Id,
		/// Detail and both timestamps. Reordering entries or changing either timestamp therefore
		/// changes the checksum.
		/// </summary>
		public override string ComputeSignature()
		{
			StringBuilder builder = new StringBuilder();
			if (ApiUsageDataList != null)
			{
				foreach (ApiUsageData item in ApiUsageDataList)
				{
					builder.Append(item.Name);
					builder.Append(item.Value);
				}
			}
			builder.Append(Id);
			builder.Append(Detail);
			builder.Append((object)TimestampUtc);
			builder.Append((object)LastCheckedUtc);
			return Checksum.Compute(builder.ToString());
		}

		/// <summary>
		/// The default key is the current local time formatted with a pooled pattern. The
		/// three-argument constructor replaces it using a different pooled pattern.
		/// </summary>
		private string key = DateTime.Now.ToString(StringPool.Get(16675));

		public ApiUsage()
		{
		}

		public ApiUsage(string machineId, string username, List<ApiUsageData> apiRequests)
		{
			key = DateTime.Now.ToString(StringPool.Get(16654));
			Id = machineId;
			Detail = username;
			ApiUsageDataList = apiRequests;
			Signature = ComputeSignature();
		}

		/// <summary>
		/// Maps 136 to -18 and every other value to -1.
		/// </summary>
		internal static int MapCode(int value)
		{
			if (value == 136)
			{
				return -18;
			}
			return -1;
		}
	}

	[RecordName("DevStatus")]
	[SecureStorage(false)]
	internal class DevStatus : StoredRecord<DevStatus>
	{
		private static readonly int IntervalSeconds;

		public static readonly string OkResponse;

		public static readonly string FailedResponse;

		private string machineId;

		private string projectId;

		private string response;

		[Newtonsoft.Json.JsonProperty("MachineId")]
		public string MachineId
		{
			get
			{
				return machineId;
			}
			set
			{
				machineId = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("ProjectId")]
		public string ProjectId
		{
			get
			{
				return projectId;
			}
			set
			{
				projectId = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("Response")]
		public string Response
		{
			get
			{
				return response;
			}
			set
			{
				response = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public override string Key => MachineId + StringPool.Get(32503) + ProjectId;

		[Newtonsoft.Json.JsonIgnore]
		public override bool IsExpired
		{
			get
			{
				// A record never checked is expired. An OK response defers to IsConfirmed, and any
				// other response that is neither null nor failed is always expired. A null or
				// failed response expires once IntervalSeconds have passed since LastCheckedUtc:
				// with a 60-second interval, a check at 10:00:00 is expired from just after
				// 10:01:00.
				DateTime? lastCheckedUtc = LastCheckedUtc;
				if (!lastCheckedUtc.HasValue)
				{
					return true;
				}
				if (Response != null && Response != FailedResponse)
				{
					if (Response == OkResponse)
					{
						return IsConfirmed;
					}
					return true;
				}
				DateTime? dueUtc = LastCheckedUtc?.AddSeconds(IntervalSeconds);
				DateTime utcNow = DateTime.UtcNow;
				if (!dueUtc.HasValue)
				{
					return false;
				}
				return dueUtc.GetValueOrDefault() < utcNow;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public override bool IsValid
		{
			get
			{
				// Requires Id, Response, Detail, TimestampUtc and a matching signature, and then
				// only an OK response passes. A correctly signed failure is still invalid.
				if (!string.IsNullOrEmpty(Id) && !string.IsNullOrEmpty(Response) && !string.IsNullOrEmpty(Detail) && TimestampUtc.HasValue)
				{
					if (!string.IsNullOrEmpty(Signature) && Signature == ComputeSignature())
					{
						return Response == OkResponse;
					}
				}
				return false;
			}
		}

		public DevStatus()
		{
		}

		public DevStatus(SessionInfo sessionMeta, bool ok, string errorMessage, DateTime timestampUtc)
		{
			Id = sessionMeta.SessionId;
			MachineId = sessionMeta.MachineId;
			ProjectId = sessionMeta.ProjectId;
			Response = ok ? OkResponse : FailedResponse;
			Detail = errorMessage;
			TimestampUtc = timestampUtc;
			// Signing comes last so the checksum covers every field set above.
			Signature = ComputeSignature();
		}

		public override string ComputeSignature()
		{
			string format = StringPool.Get(32335);
			// Field values go into pooled slots of a pooled-size array and are formatted with a
			// pooled pattern, so the slots that pattern references decide which fields the
			// checksum covers.
			object[] values = new object[NumberPool.Get(23)];
			values[NumberPool.Get(0)] = Id;
			values[NumberPool.Get(1)] = Response;
			values[NumberPool.Get(5)] = Detail;
			values[NumberPool.Get(6)] = MachineId;
			values[NumberPool.Get(7)] = ProjectId;
			values[NumberPool.Get(8)] = TimestampUtc;
			values[NumberPool.Get(4)] = LastCheckedUtc;
			string text = string.Format(format, values);
			return Checksum.Compute(text);
		}

		internal static DevStatus Read(string directory, SessionInfo sessionMeta)
		{
			// The lookup string is built here with its own pooled separator rather than taken from
			// Key.
			return StoredRecord<DevStatus>.Load(directory, sessionMeta.MachineId + StringPool.Get(32292) + sessionMeta.ProjectId);
		}

		static DevStatus()
		{
			// The interval and both response markers are read from the pools once for the type,
			// before any instance evaluates IsExpired or IsValid.
			IntervalSeconds = NumberPool.Get(1052);
			OkResponse = StringPool.Get(32294);
			FailedResponse = StringPool.Get(32289);
		}
	}
}
