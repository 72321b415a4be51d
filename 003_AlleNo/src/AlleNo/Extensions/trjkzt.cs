/*
 * Counts calls per method key in a locked dictionary, turns the counts into a trjkzv report on
 * each flush tick, and posts pending reports over HTTP on each send tick. jygdvb sets the
 * identifier and product, starts sending anything already pending, and then creates the flush and
 * send timers. jygdvd records calls only while the send timer exists. A flush snapshots the
 * entries whose count is positive, clears the dictionary and calls jxhvaf on the report. A send
 * loads pending reports from trjkyz, posts them one at a time and calls jxhvam on each one that
 * succeeds, while jygdvc or Dispose stops both timers and runs a last flush.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AlleNo.Extensions;

internal class trjkzt : IDisposable
{
	/// <summary>
	/// Guards usages and the fields of its entries, because timer callbacks run on thread-pool
	/// threads at the same time as callers.
	/// </summary>
	private readonly object syncRoot = new object();

	/// <summary>
	/// Keys are the declaring type name, a separator, the method name and an optional suffix; the
	/// dictionary is emptied on every flush.
	/// </summary>
	private readonly Dictionary<string, trjkyw> usages = new Dictionary<string, trjkyw>();

	private static readonly string EndpointVariable = trjlaz.toqqnl(9121);

	private static readonly string DefaultEndpoint = trjlaz.toqqnl(9153);

	private int sendIntervalMs = trjlba.toqqno(1069);

	private int flushIntervalMs = trjlba.toqqno(1070);

	private Timer? sendTimer;

	private Timer? flushTimer;

	private string identifier;

	private trjkze product;

	private TimeSpan timeout = TimeSpan.FromSeconds(trjlba.toqqnr(4));

	public string ofjipv
	{
		get
		{
			return identifier;
		}
		set
		{
			// Existing entries are rewritten, so a new identifier also applies to counts gathered
			// before the change.
			lock (syncRoot)
			{
				foreach (trjkyw item in usages.Values)
				{
					item.xwawgc = value;
				}
			}
			identifier = value;
		}
	}

	public trjkze ofjipw
	{
		get
		{
			return product;
		}
		set
		{
			lock (syncRoot)
			{
				foreach (trjkyw item in usages.Values)
				{
					// A null product blanks both the name and the version; otherwise the version
					// is read from the assembly name of vmbham.
					item.xwawga = value?.vmbhao ?? "";
					string version;
					if (value != null)
					{
						version = new AssemblyName(value.vmbham.FullName ?? "").Version?.ToString() ?? "";
					}
					else
					{
						version = "";
					}
					item.xwawgb = version;
				}
			}
			product = value;
		}
	}

	public TimeSpan ofjipx
	{
		get
		{
			return timeout;
		}
		set
		{
			IronSoftware.Logger.Log(trjlaz.toqqnl(9237) + string.Format(trjlaz.toqqnl(9250), value.Seconds), (ConsoleColor)trjlba.toqqno(4));
			timeout = value;
		}
	}

	public decimal ofjipy
	{
		get
		{
			// Divides by the same constant that the setter multiplies by, so a set followed by a
			// get round-trips up to the truncation to int.
			return (decimal)flushIntervalMs / trjlba.toqqno(1068);
		}
		set
		{
			IronSoftware.Logger.Log(string.Format(trjlaz.toqqnl(9302), value), (ConsoleColor)trjlba.toqqno(4));
			flushIntervalMs = (int)(value * new decimal(trjlba.toqqno(1068)));
			if (flushTimer != null)
			{
				// Change restarts a running timer with the new value as both due time and period;
				// before jygdvb only the field changes, and the timer uses it when it is created.
				flushTimer.Change(flushIntervalMs, flushIntervalMs);
			}
		}
	}

	public decimal ofjipz
	{
		get
		{
			return (decimal)sendIntervalMs / trjlba.toqqno(1068);
		}
		set
		{
			IronSoftware.Logger.Log(string.Format(trjlaz.toqqnl(9331), value), (ConsoleColor)trjlba.toqqno(4));
			sendIntervalMs = (int)(value * new decimal(trjlba.toqqno(1068)));
			if (sendTimer != null)
			{
				sendTimer.Change(sendIntervalMs, sendIntervalMs);
			}
		}
	}

	public void jygdvb(string swpnvb, trjkze? swpnvc)
	{
		ofjipv = swpnvb;
		ofjipw = swpnvc;
		// Slots that are never assigned stay null, and string.Concat treats them as empty.
		string[] parts = new string[trjlba.toqqno(44)];
		parts[trjlba.toqqno(0)] = trjlaz.toqqnl(9354);
		parts[trjlba.toqqno(1)] = swpnvc?.vmbhao;
		parts[trjlba.toqqno(5)] = trjlaz.toqqnl(9379);
		parts[trjlba.toqqno(6)] = string.Format(trjlaz.toqqnl(9439), ofjipy);
		parts[trjlba.toqqno(7)] = string.Format(trjlaz.toqqnl(9408), ofjipz);
		parts[trjlba.toqqno(8)] = string.Format(trjlaz.toqqnl(9443), ofjipx.Seconds);
		parts[trjlba.toqqno(4)] = trjlaz.toqqnl(9014);
		IronSoftware.Logger.Log(string.Concat(parts), (ConsoleColor)trjlba.toqqno(4));
		// Not awaited, so leftover reports begin sending in the background while the timers are
		// created.
		SendPendingAsync();
		StartFlushTimer();
		StartSendTimer();
	}

	public void jygdvc()
	{
		// Setting the timers to null also makes jygdvd ignore later calls, and lets a repeated
		// call skip disposal.
		if (sendTimer != null)
		{
			sendTimer.Dispose();
			sendTimer = null;
		}
		if (flushTimer != null)
		{
			flushTimer.Dispose();
			flushTimer = null;
		}
		Flush();
	}

	public void jygdvd(MethodBase swpnvb, string swpnvc = "")
	{
		// Calls made before jygdvb or after jygdvc are not recorded.
		if (sendTimer == null)
		{
			return;
		}
		string key = GetMethodKey(swpnvb) + swpnvc;
		lock (syncRoot)
		{
			if (usages.TryGetValue(key, out var usage))
			{
				// A known key only has its count incremented; a new key gets a fresh trjkyw built
				// from the current identifier and product.
				usage.qjbibz = usage.qjbibz + trjlba.toqqno(1);
				return;
			}
			usages.Add(key, new trjkyw(ofjipv, key, ofjipw));
		}
	}

	public int jygdve(string? swpnvb)
	{
		lock (syncRoot)
		{
			return usages.TryGetValue(swpnvb, out var usage) ? usage.qjbibz : trjlba.toqqno(0);
		}
	}

	public void Dispose()
	{
		jygdvc();
	}

	private void StartSendTimer()
	{
		if (sendTimer == null)
		{
			// Due time and period are equal, so the first tick comes one full interval after
			// start.
			sendTimer = new Timer(OnSendTimer, null, sendIntervalMs, sendIntervalMs);
		}
	}

	private void StartFlushTimer()
	{
		if (flushTimer == null)
		{
			flushTimer = new Timer(OnFlushTimer, null, flushIntervalMs, flushIntervalMs);
		}
	}

	private static string GetMethodKey(MethodBase swpnvb)
	{
		return swpnvb.DeclaringType!.FullName + trjlaz.toqqnl(9006) + swpnvb.Name;
	}

	private void OnFlushTimer(object? swpnvb)
	{
		IronSoftware.Logger.Log(trjlaz.toqqnl(9004), (ConsoleColor)trjlba.toqqno(4));
		Flush();
	}

	private void OnSendTimer(object? swpnvb)
	{
		SendPendingAsync();
	}

	private void Flush()
	{
		IronSoftware.Logger.Log(trjlaz.toqqnl(9041), (ConsoleColor)trjlba.toqqno(4));
		// This check runs outside the lock as a quick exit; the snapshot and the clear happen
		// together under the lock below.
		if (usages.Count == 0)
		{
			return;
		}
		try
		{
			trjkzv report;
			lock (syncRoot)
			{
				report = new trjkzv(ofjipv, product?.vmbhao, usages.Values.Where(usage => usage.qjbibz > 0).ToList());
				// Clearing in the same lock as the snapshot means a call recorded during a flush
				// lands in the next report.
				usages.Clear();
			}
			// Runs outside the lock so recording is not blocked while jxhvaf works; exceptions are
			// logged rather than rethrown, so a timer tick does not fail.
			report.jxhvaf();
			IronSoftware.Logger.Log(trjlaz.toqqnl(9079) + report.sqmlmp + trjlaz.toqqnl(9114), (ConsoleColor)trjlba.toqqno(4));
		}
		catch (Exception ex)
		{
			IronSoftware.Logger.Log(trjlaz.toqqnl(9112) + ex.Message + trjlaz.toqqnl(9114), (ConsoleColor)trjlba.toqqno(4));
		}
	}

	private async Task SendPendingAsync()
	{
		IronSoftware.Logger.Log(trjlaz.toqqnl(8750), (ConsoleColor)trjlba.toqqno(4));
		// Includes reports left over from earlier flushes whose sends did not succeed.
		List<trjkzv> pending = trjkyz<trjkzv>.jxhvac();
		if (pending.Count == 0)
		{
			return;
		}
		foreach (trjkzv report in pending.Where(report => report.yntmwv != null))
		{
			// A report reaches jxhvam only after a successful post, so a failed one stays pending
			// for the next send tick.
			if (await SendAsync(report).ConfigureAwait(false))
			{
				report.jxhvam();
			}
		}
	}

	private async Task<bool> SendAsync(trjkzv swpnvb)
	{
		IronSoftware.Logger.Log(trjlaz.toqqnl(8831) + swpnvb.sqmlmp + trjlaz.toqqnl(8819), (ConsoleColor)trjlba.toqqno(4));
		if (swpnvb.yntmwv == null)
		{
			IronSoftware.Logger.Log(trjlaz.toqqnl(8853), (ConsoleColor)trjlba.toqqno(4));
			// A report with no entries is treated as handled and returns the same value as the
			// success path.
			return trjlba.toqqno(1) != 0;
		}
		try
		{
			string text = trjkyv<trjkyw>.orrkbk(swpnvb.yntmwv, false);
			using HttpClient client = new HttpClient();
			client.Timeout = ofjipx;
			StringContent content = new StringContent(text, Encoding.UTF8, trjlaz.toqqnl(8871));
			// When the environment variable is set, it overrides the default endpoint on every
			// send.
			string url = Environment.GetEnvironmentVariable(EndpointVariable) ?? DefaultEndpoint;
			HttpResponseMessage response = await client.PostAsync(url, content).ConfigureAwait(false);
			IronSoftware.Logger.Log(trjlaz.toqqnl(8916) + string.Format(trjlaz.toqqnl(8934), response.StatusCode), (ConsoleColor)trjlba.toqqno(4));
			if (!response.IsSuccessStatusCode)
			{
				IronSoftware.Logger.Log(trjlaz.toqqnl(8930), (ConsoleColor)trjlba.toqqno(4));
				return false;
			}
			IronSoftware.Logger.Log(trjlaz.toqqnl(8494), (ConsoleColor)trjlba.toqqno(4));
			return trjlba.toqqno(1) != 0;
		}
		catch (Exception ex)
		{
			// Before logging, the exception message is passed through bqmpds with a map keyed by
			// the default endpoint.
			string message = trjkyl.bqmpds(ex.Message, new Dictionary<string, string> { { DefaultEndpoint, trjlaz.toqqnl(8572) } });
			IronSoftware.Logger.Log(trjlaz.toqqnl(8553) + message + trjlaz.toqqnl(8660), (ConsoleColor)trjlba.toqqno(4));
			return false;
		}
	}
}
