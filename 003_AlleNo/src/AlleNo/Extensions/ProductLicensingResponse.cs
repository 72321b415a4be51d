/*
 * Models a licensing API reply about a key and a subscription, parsed from JSON, and turns it into
 * readable text. GetSummary builds that text in order: validity, key type and status, key data,
 * then subscription state. AppendServerMessage adds the server's message and code when a key is
 * blocked or a subscription is inactive. When neither validity nor subscription is known, the
 * summary falls back to the indented JSON from ToString.
 */
using System;
using System.Text;
using IronSoftware;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

internal class ProductLicensingResponse
{
	private bool? subscriptionIsActive;

	private string message;

	private string errorCode;

	private bool? keyIsValid;

	private LicenseKeyData keyData;

	private bool keyIsBlocked;

	private bool keyIsOverused;

	private KeyOveruseInfo keyOveruseData;

	[JsonProperty("SubStatus")]
	public bool? SubStatus => SubscriptionIsActive;

	[JsonProperty("SubscriptionIsActive")]
	public bool? SubscriptionIsActive
	{
		get
		{
			return subscriptionIsActive;
		}
		set
		{
			subscriptionIsActive = value;
		}
	}

	[JsonProperty("Message")]
	public string Message
	{
		get
		{
			return message;
		}
		set
		{
			message = value;
		}
	}

	[JsonProperty("ErrorCode")]
	public string ErrorCode
	{
		get
		{
			return errorCode;
		}
		set
		{
			errorCode = value;
		}
	}

	[JsonProperty("KeyIsValid")]
	public bool? KeyIsValid
	{
		get
		{
			return keyIsValid;
		}
		set
		{
			keyIsValid = value;
		}
	}

	[JsonProperty("KeyData")]
	public LicenseKeyData KeyData
	{
		get
		{
			return keyData;
		}
		set
		{
			keyData = value;
		}
	}

	[JsonProperty("KeyIsBlocked")]
	public bool KeyIsBlocked
	{
		get
		{
			return keyIsBlocked;
		}
		set
		{
			keyIsBlocked = value;
		}
	}

	[JsonProperty("KeyIsOverused")]
	public bool KeyIsOverused
	{
		get
		{
			return keyIsOverused;
		}
		set
		{
			keyIsOverused = value;
		}
	}

	[JsonProperty("KeyOveruseData")]
	public KeyOveruseInfo KeyOveruseData
	{
		get
		{
			return keyOveruseData;
		}
		set
		{
			keyOveruseData = value;
		}
	}

	/// <summary>
	/// Only JsonException is caught and logged in yellow before returning null; any other exception
	/// reaches the caller.
	/// </summary>
	public static ProductLicensingResponse Parse(string json)
	{
		try
		{
			return JsonConvert.DeserializeObject<ProductLicensingResponse>(json);
		}
		catch (JsonException ex)
		{
			Logger.Log("Error parsing NuGet product licensing API response: " + ex.Message, ConsoleColor.Yellow);
			return null;
		}
	}

	public override string ToString()
	{
		return JsonConvert.SerializeObject(this, Formatting.Indented);
	}

	public string GetSummary()
	{
		StringBuilder stringBuilder = new StringBuilder();
		// The validity text ends without a line break, so the key type from AppendKeyInfo
		// continues on the same line.
		if (KeyIsValid.HasValue)
		{
			stringBuilder.Append((!KeyIsValid.Value) ? ("** " + "License key" + " is invalid ** ") : ("** " + "License key" + " is valid ** "));
			if (KeyIsValid.Value)
			{
				AppendKeyInfo(stringBuilder);
				AppendKeyLicenseData(stringBuilder, false);
			}
		}
		if (SubscriptionIsActive.HasValue)
		{
			// An inactive subscription reads "Nuget subscription is inactive"; an active one drops
			// the prefix and appends just " is active".
			stringBuilder.AppendLine(((!SubscriptionIsActive.Value) ? "Nuget subscription" : "") + " is " + ((!SubscriptionIsActive.Value) ? "inactive" : "active"));
			if (!SubscriptionIsActive.Value)
			{
				AppendServerMessage(stringBuilder);
			}
		}
		if (stringBuilder.Length == 0)
		{
			return ToString();
		}
		return stringBuilder.ToString();
	}

	private void AppendKeyInfo(StringBuilder builder)
	{
		if (KeyData != null)
		{
			// Pay-per keys show "pay per" plus the billing unit, and "Blocked" replaces their
			// status when KeyIsBlocked is set; subscription keys always show KeyData.Status.
			builder.Append("Key type: " + ((!KeyData.IsSubscription) ? "pay per " + KeyData.BillingUnit : "Subscription") + ", status: " + ((!KeyData.IsSubscription) ? (KeyIsBlocked ? "Blocked" : KeyData.Status.ToString()) : KeyData.Status.ToString()));
			// Blocked takes precedence over overused: a key that is both gets only ", temporarily
			// blocked".
			builder.Append((!KeyIsBlocked) ? (KeyIsOverused ? ", overused" : "") : ", temporarily blocked");
		}
		else
		{
			builder.Append((!KeyIsBlocked) ? "Key data is not available" : "No key data and key is blocked");
		}
		if (KeyIsBlocked)
		{
			AppendServerMessage(builder);
		}
	}

	private void AppendKeyLicenseData(StringBuilder builder, bool detailed = false)
	{
		builder.AppendLine();
		builder.AppendLine("Key License Data: ");
		// With no KeyData the null-conditional yields null, and only an empty line is written.
		builder.AppendLine(KeyData?.ToDisplayString(detailed));
	}

	/// <summary>
	/// Starts with a line break, then writes Message and ErrorCode, each only when it is non-null.
	/// </summary>
	private void AppendServerMessage(StringBuilder builder)
	{
		builder.AppendLine();
		if (Message != null)
		{
			builder.AppendLine("Message: \"" + Message + "\"");
		}
		if (ErrorCode != null)
		{
			builder.AppendLine("Code: " + ErrorCode);
		}
	}
}
