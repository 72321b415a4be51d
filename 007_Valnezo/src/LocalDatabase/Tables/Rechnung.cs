/*
 * Maps rows of the local bills table to Rechnung objects and keeps one shared instance per bill id
 * in a static cache. The lookups (ById, ByNummer, ByCustomer, All) open a connection from Manager,
 * run a query and hand each row to ParseFromResult, which creates or refreshes the cached
 * instance. Changes made through Id or Html are tracked and written back by Save. Sync reconciles
 * the bills table and its bills2orders links between the local and the remote database in four
 * phases, driven by timestamps and id sets. CreateFromBestellung inserts a new bill with a
 * generated number, links it to one or several orders and reads it back through ById, retrying
 * after errors until the user cancels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace Valnezo.LocalDatabase.Tables
{
	/// <summary>
	/// The constructor is protected, so callers never build a Rechnung themselves. They get one
	/// from the static lookup and creation methods, which all go through ParseFromResult and so
	/// through Cache.
	/// </summary>
	public class Rechnung : DatabaseTable, IDisposable, IRecord
	{
		/// <summary>
		/// Identity map from bill id to the single loaded instance. ParseFromResult adds and
		/// refreshes entries while holding a lock on this dictionary. The lookup methods read it to
		/// skip re-parsing a row that is already loaded.
		/// </summary>
		protected static Dictionary<ulong, Rechnung> Cache = new Dictionary<ulong, Rechnung>();

		/// <summary>
		/// Name of the table that the queries in this class target, both locally and remotely.
		/// </summary>
		public const string TableName = "bills";
		/// <summary>
		/// Re-entry guard for Sync. It is set at the start of a run and cleared together with
		/// Manager.Syncing when the run ends, so an overlapping call returns at once.
		/// </summary>
		public static bool Syncing = false;

		private ulong? id;
		private string html;

		/// <summary>
		/// Setting this on a record marked Deleted throws RecordDeletedException. Otherwise, while
		/// TrackChanges is on, any assignment sets ChangesMade, even one that stores the same
		/// value, and ChangesMade is what Save checks.
		/// </summary>
		public ulong? Id
		{
			get
			{
				return id;
			}
			set
			{
				if (Deleted)
				{
					throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
				}
				id = value;
				if (TrackChanges)
				{
					ChangesMade = true;
				}
			}
		}
		/// <summary>
		/// The id the row had when it was last read from the database. Reload uses it to fetch that
		/// row again.
		/// </summary>
		protected ulong? OriginalId { get; set; }
		/// <summary>
		/// Null when the customer column could not be read as an unsigned 32-bit value, for example
		/// when it is NULL.
		/// </summary>
		public uint? CustomerId { get; private set; }
		/// <summary>
		/// Looked up on every access rather than stored.
		/// </summary>
		public Customer Customer
		{
			get
			{
				return !CustomerId.HasValue ? null : Customer.ById(CustomerId.Value);
			}
		}
		public string CustomerString { get; private set; }
		/// <summary>
		/// Display form of the bill number; it is "0" when the column cannot be read.
		/// </summary>
		public string NumberFormatted { get; private set; }
		/// <summary>
		/// Numeric bill number from number_offset. ByNummer searches on it, and MaxNumber and
		/// NextRechnungsnummer take its maximum.
		/// </summary>
		public uint NumberOffset { get; private set; }
		public DateTime? CreateDate { get; private set; }
		public decimal Sum { get; private set; }
		/// <summary>
		/// Uses the same Deleted guard and change tracking as Id. Save writes only this value, plus
		/// a fresh tstamp, back to the table.
		/// </summary>
		public string Html
		{
			get
			{
				return html;
			}
			set
			{
				if (Deleted)
				{
					throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
				}
				html = value;
				if (TrackChanges)
				{
					ChangesMade = true;
				}
			}
		}

		/// <summary>
		/// Tracking stays off while ParseFromResult fills the new object, so the first Id
		/// assignment does not count as a change.
		/// </summary>
		protected Rechnung()
		{
			TrackChanges = false;
		}
		/// <summary>
		/// Runs the same field reset as Dispose when an undisposed instance is collected; Dispose
		/// suppresses it. Instances held in Cache stay reachable, so they are not finalized while
		/// cached.
		/// </summary>
		~Rechnung()
		{
			Dispose(false);
		}

		/// <summary>
		/// Turns the reader's current row into a Rechnung. Under the Cache lock it reuses the
		/// cached instance for the row's id, if there is one, and overwrites its fields with the
		/// row's values, so unsaved edits on that instance are replaced. Otherwise it creates an
		/// instance and caches it. If anything outside the per-column reads throws, such as a
		/// missing id column, it logs a warning and returns null.
		/// </summary>
		protected static Rechnung ParseFromResult(MySqlDataReader result)
		{
			lock (Cache)
			{
				try
				{
					Rechnung ret;

					ulong id = result.GetUInt64("id");

					if (Cache.ContainsKey(id))
					{
						ret = Cache[id];
						// Tracking is switched off and pending changes are cleared, so a record
						// refreshed from the database reports itself as unchanged.
						ret.TrackChanges = false;
						ret.ChangesMade = false;
					}
					else
					{
						ret = new Rechnung();
						Cache.Add(id, ret);
					}

					// This goes through the Id setter. If the cached instance is marked Deleted,
					// the setter throws; the outer catch logs that and returns null.
					ret.Id = result.GetUInt64("id");
					ret.OriginalId = id;

					// Each column is read in its own try, so a NULL or missing column falls back
					// to a default instead of failing the whole row. The defaults are null for
					// CustomerId, CreateDate and Timestamp, an empty string for the texts, "0" for
					// NumberFormatted and 0 for the numbers.
					try { ret.CustomerId = result.GetUInt32("customer"); } catch { ret.CustomerId = null; }
					try { ret.CustomerString = result.GetString("customer_string"); } catch { ret.CustomerString = ""; }
					// Writes the field directly rather than through the Html property, so the
					// Deleted check does not apply here.
					try { ret.html = result.GetString("html"); } catch { ret.html = ""; }
					try { ret.NumberOffset = result.GetUInt32("number_offset"); } catch { ret.NumberOffset = 0; }
					try {
						ret.NumberFormatted = result.GetString("number_formatted");
					}
					catch
					{ ret.NumberFormatted = "0"; }
					try { ret.CreateDate = result.GetDateTime("crdate"); } catch { ret.CreateDate = null; }
					try { ret.Timestamp = result.GetDateTime("tstamp"); } catch { ret.Timestamp = null; }
					try { ret.Sum = result.GetDecimal("sum"); } catch { ret.Sum = 0; }



					// Tracking is turned on only after every field is set, so only later edits
					// through Id or Html mark the record as changed.
					ret.TrackChanges = true;

					return ret;
				}
				catch (Exception ex)
				{
					Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", ex.Message);
				}

				return null;
			}
		}

		/// <summary>
		/// Widens the 32-bit id and reads through the cache without forcing a reload.
		/// </summary>
		public static Rechnung ById(uint id)
		{
			return ById((ulong)id, false);
		}
		public static Rechnung ById(uint id, bool forceReload)
		{
			return ById((ulong)id, forceReload);
		}
		public static Rechnung ById(ulong id)
		{
			return ById(id, false);
		}
		/// <summary>
		/// Returns the cached instance unless forceReload is set. Otherwise it queries the row by
		/// id and parses it, which also stores or refreshes the cache entry. It returns null when
		/// the connection is null, when no row matches, or when the query throws, in which case the
		/// error is logged.
		/// </summary>
		public static Rechnung ById(ulong id, bool forceReload)
		{
			// The cache is checked before any connection is opened, so a bill that is already
			// cached costs no query.
			if (Cache.ContainsKey(id) && !forceReload) { return Cache[id]; }

			using (MySqlConnection con = Manager.NewConnection)
			{
				if (!(con is null))
				{
					using (MySqlCommand query = new MySqlCommand("SELECT * FROM `bills` WHERE id = @id", con))
					{
						query.Parameters.AddWithValue("@id", id);
						Manager.DatabaseQuery(null, query);

						query.Prepare();

						try
						{
							using (MySqlDataReader result = query.ExecuteReader())
							{
								// The return inside the loop means only the first row is parsed.
								while (result.Read())
								{
									return ParseFromResult(result);
								}
							}
						}
						catch (Exception ex)
						{
							Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", ex.Message);
						}
					}
				}
				Manager.Release(con);
			}
			return null;
		}
		/// <summary>
		/// Looks up a bill by its numeric number_offset rather than its id. It always queries the
		/// database, because the cache is keyed by id, and it parses the first matching row, which
		/// refreshes the cache entry for that row's id. It returns null when nothing matches, when
		/// the connection is null or after a logged query error.
		/// </summary>
		public static Rechnung ByNummer(ulong nummer)
		{
			using (MySqlConnection con = Manager.NewConnection)
			{
				if (!(con is null))
				{
					using (MySqlCommand query = new MySqlCommand("SELECT * FROM `bills` WHERE number_offset = @nummer", con))
					{
						query.Parameters.AddWithValue("@nummer", nummer);
						Manager.DatabaseQuery(null, query);

						query.Prepare();

						try
						{
							using (MySqlDataReader result = query.ExecuteReader())
							{
								while (result.Read())
								{
									return ParseFromResult(result);
								}
							}
						}
						catch (Exception ex)
						{
							Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", ex.Message);
						}
					}
				}
				Manager.Release(con);
			}
			return null;
		}
		/// <summary>
		/// Collects every bill whose customer column equals the given id, keyed by bill id. Rows
		/// whose id is already cached are taken from the cache as they are, without refreshing
		/// their fields from this result; only uncached rows are parsed. After a query error the
		/// rows gathered so far are returned, and the error is logged.
		/// </summary>
		public static LargeRecordCollection<Rechnung> ByCustomer(uint customer)
		{
			LargeRecordCollection<Rechnung> ret = new LargeRecordCollection<Rechnung>();

			using (MySqlConnection con = Manager.NewConnection)
			{
				if (!(con is null))
				{
					using (MySqlCommand query = new MySqlCommand("SELECT * FROM `bills` WHERE customer = @customer", con))
					{
						query.Parameters.AddWithValue("@customer", customer);
						Manager.DatabaseQuery(null, query);

						query.Prepare();

						try
						{
							using (MySqlDataReader result = query.ExecuteReader())
							{
								while (result.Read())
								{
									if (!Cache.ContainsKey(result.GetUInt64("id")))
									{
										ret.Add(result.GetUInt64("id"), ParseFromResult(result));
									}
									else
									{
										ret.Add(result.GetUInt64("id"), Cache[result.GetUInt64("id")]);
									}
								}
							}
						}
						catch (Exception ex)
						{
							Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", ex.Message);
						}
					}
				}
				Manager.Release(con);
			}

			return ret;
		}

		/// <summary>
		/// Returns the highest number_offset in the table, raised to at least
		/// Configuration.Terminal.orderNumberOffset. MAX over an empty table yields NULL, which
		/// arrives as DBNull, so then the configured offset is returned alone. For example, a
		/// stored maximum of 120 with an offset of 1000 gives 1000, while 1500 with 1000 gives
		/// 1500. It returns 0 only when the connection is null.
		/// </summary>
		public static ulong MaxNumber()
		{
			using (MySqlConnection con = Manager.NewConnection)
			{
				if (!(con is null))
				{
					using (MySqlCommand query = new MySqlCommand("SELECT MAX(number_offset) FROM `bills`", con))
					{
						object result = query.ExecuteScalar();

						if (result.GetType() == typeof(DBNull))
						{
							return Configuration.Terminal.orderNumberOffset;
						}
						else
						{
							return Math.Max((ulong)result, Configuration.Terminal.orderNumberOffset);
						}
					}
				}
				Manager.Release(con);
			}

			return 0;
		}

		/// <summary>
		/// Does nothing unless ChangesMade is set. It writes only html and a server-side tstamp to
		/// the row whose id equals the current Id; no other property is written. Updating tstamp is
		/// what lets Sync, which compares timestamps, see this row as changed. ChangesMade is
		/// cleared only after the update runs without throwing, so a failed save, which is logged,
		/// leaves the record pending for the next call.
		/// </summary>
		public void Save()
		{
			if (ChangesMade)
			{
				using (MySqlConnection con = Manager.NewConnection)
				{
					if (!(con is null))
					{
						using (MySqlCommand query = new MySqlCommand("UPDATE `bills` SET tstamp = NOW(), html = @html WHERE id = @oid", con))
						{
							query.Parameters.AddWithValue("@html", Html);
							query.Parameters.AddWithValue("@oid", Id);
							Manager.DatabaseQuery(this, query);

							query.Prepare();

							try
							{
								query.ExecuteNonQuery();
								ChangesMade = false;
							}
							catch (Exception ex)
							{
								Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", ex.Message);
							}
						}
					}
					Manager.Release(con);
				}
			}
		}
		public void Delete()
		{
		}

		// Dispose() calls Dispose(true)
		public void Dispose()
		{
			Dispose(true);
			// tell the GC that the Dispose method was invoked
			// so it doesn't need to finalize the object
			GC.SuppressFinalize(this);
		}

		bool disposed = false;
		/// <summary>
		/// Clears the identifying and summary fields. The chained assignment runs right to left, so
		/// null flows from CustomerId into OriginalId and then into Id, which goes through the Id
		/// setter and its Deleted check. Html, NumberFormatted and NumberOffset keep their values.
		/// This method does not remove the instance from Cache, so other holders of the same object
		/// see the cleared fields.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
				}

				Id = OriginalId = CustomerId = null;

				CreateDate = null;

				Sum = 0;

				CustomerString = "";
			}
		}

		public static LargeRecordCollection<Rechnung> All()
		{
			return All(false);
		}
		/// <summary>
		/// Loads every row of the table, keyed by id. Without forceReload, cached rows are reused
		/// as they are and only new ids are parsed. With forceReload every row goes through
		/// ParseFromResult, which refreshes all cached instances in place and drops their unsaved
		/// edits. After a query error the rows gathered so far are returned.
		/// </summary>
		public static LargeRecordCollection<Rechnung> All(bool forceReload)
		{
			LargeRecordCollection<Rechnung> ret = new LargeRecordCollection<Rechnung>();

			using (MySqlConnection con = Manager.NewConnection)
			{
				if (!(con is null))
				{
					using (MySqlCommand query = new MySqlCommand("SELECT * FROM `bills`", con))
					{
						Manager.DatabaseQuery(null, query);

						try
						{
							using (MySqlDataReader result = query.ExecuteReader())
							{
								while (result.Read())
								{
									if (!Cache.ContainsKey(result.GetUInt64("id")) || forceReload)
									{
										ret.Add(result.GetUInt64("id"), ParseFromResult(result));
									}
									else
									{
										ret.Add(result.GetUInt64("id"), Cache[result.GetUInt64("id")]);
									}
								}
							}
						}
						catch (Exception ex)
						{
							Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", ex.Message);
						}
					}
				}
				Manager.Release(con);
			}

			return ret;
		}


		/// <summary>
		/// Re-reads the row for OriginalId with forceReload and ignores the returned object. This
		/// instance is still refreshed, because ParseFromResult writes into whichever instance is
		/// cached under that id, and that is this one when it was loaded through the lookups. A
		/// record whose OriginalId is null is left untouched.
		/// </summary>
		public void Reload()
		{
			if (OriginalId.HasValue)
			{
				ById((uint)OriginalId.Value, true);
			}
		}

		/// <summary>
		/// Two-way sync of bills and their bills2orders links between the local and remote
		/// databases. Newer rows overwrite older ones by tstamp, and ids present on one side only
		/// are inserted into the other. Any exception ends the whole run and is logged, and the flags
		/// are still reset afterwards.
		/// </summary>
		public static void Sync()
		{
			// Returns without doing anything when a run is already in progress, when Manager
			// reports sync as paused, or when bill syncing is switched off in the configuration.
			// The flag is set only after all three checks pass.
			if (Syncing || Manager.PauseSync) { return; }

			if (!Configuration.Sync.syncBills) { return; }

			Syncing = true;

			// Progress shows 0 of 0 until the number of rows to transfer is known.
			Global.ProgressForm.ProgressCallback("Rechnungen sync", 0, 0);

			try
			{
				// Each database gets two connections. While a reader is open on a connection,
				// MySql.Data allows no other command on it. So the writes for the current row run
				// on the other side's connection, and its bills2orders lookups run on the second
				// connection of each side.
				using (MySqlConnection localCon = Manager.NewConnection)
				using (MySqlConnection localCon2 = Manager.NewConnection)
				{
					// The Old lists hold one condition per row, made of the id and that side's
					// timestamp, and the New lists hold the bare ids. Each Old condition is later
					// run against the other database to find copies that are newer there.
					List<string> localOldIds = new List<string>();
					List<string> onlineOldIds = new List<string>();

					List<string> localNewIds = new List<string>();
					List<string> onlineNewIds = new List<string>();

					using (MySqlCommand query = new MySqlCommand("SELECT `id`, `tstamp` FROM `bills`", localCon))
					{
						using (MySqlDataReader result = query.ExecuteReader())
						{
							while (result.Read())
							{
								// Builds a fragment that matches the same id with a tstamp later
								// than this side's, with the timestamp written as a MySQL datetime
								// literal.
								localOldIds.Add("(`id` = " + result.GetUInt32("id") + " AND `tstamp` > '" + result.GetDateTime("tstamp").ToString("yyyy-MM-dd H:mm:ss") + "')");
								localNewIds.Add(result.GetUInt32("id").ToString());
							}
							result.Close();
						}
					}
					using (MySqlConnection onlineCon = Valnezo.RemoteDatabase.Manager.NewConnection)
					using (MySqlConnection onlineCon2 = Valnezo.RemoteDatabase.Manager.NewConnection)
					{
						using (MySqlCommand query = new MySqlCommand("SELECT `id`, `tstamp` FROM `bills`", onlineCon))
						{
							using (MySqlDataReader result = query.ExecuteReader())
							{
								while (result.Read())
								{
									onlineOldIds.Add("(`id` = " + result.GetUInt32("id") + " AND `tstamp` > '" + result.GetDateTime("tstamp").ToString("yyyy-MM-dd H:mm:ss") + "')");
									onlineNewIds.Add(result.GetUInt32("id").ToString());
								}
								result.Close();
							}
						}

						// Reduces the New lists to ids that exist on one side only. Each shared id
						// is added twice, once per loop, but List.Remove of an absent item just
						// returns false, so the second removal does nothing. For example, local
						// ids 1, 2, 3 and online ids 2, 3, 4 leave localNewIds = [1] and
						// onlineNewIds = [4].
						var duplicates = new List<string>();

						foreach (var s in onlineNewIds)
						{
							if (localNewIds.Contains(s)) duplicates.Add(s);
						}
						foreach (var s in localNewIds)
						{
							if (onlineNewIds.Contains(s)) duplicates.Add(s);
						}

						foreach (var s in duplicates)
						{
							localNewIds.Remove(s);

							onlineNewIds.Remove(s);
						}

						// Empty lists give empty strings, so the matching steps below are skipped
						// instead of running a query that ends in a bare WHERE.
						string localCheck = localOldIds.Count > 0 ? String.Join(" OR ", localOldIds) : "";
						string onlineCheck = onlineOldIds.Count > 0 ? String.Join(" OR ", onlineOldIds) : "";

						string localIdCheck = localNewIds.Count > 0 ? "`id` IN (" + String.Join(", ", localNewIds) + ")" : "";
						string onlineIdCheck = onlineNewIds.Count > 0 ? "`id` IN (" + String.Join(", ", onlineNewIds) + ")" : "";


						// localToLocal selects remote rows that will be written locally: newer
						// remote copies plus remote-only ids. localToOnline selects local rows
						// that will be written remotely. Each is joined with OR only when both
						// parts are non-empty. In the example above, localToLocal ends in `id` IN
						// (4) and runs on the remote database, where the condition for local-only
						// id 1 matches nothing.
						string localToLocal = localCheck + (localCheck != "" && onlineIdCheck != "" ? " OR " : "") + onlineIdCheck;
						string localToOnline = onlineCheck + (onlineCheck != "" && localIdCheck != "" ? " OR " : "") + localIdCheck;

						// The total of rows to pull and push, used only for the progress display.
						uint todo = 0;

						if (localToLocal != "")
						{
							using (MySqlCommand query = new MySqlCommand("SELECT COUNT(*) FROM `bills` WHERE " + localToLocal, onlineCon))
							{
								Manager.DatabaseQuery(null, query);
								object result = query.ExecuteScalar();
								// COUNT(*) comes back as a boxed long. It must be unboxed as long
								// before narrowing to uint, because unboxing straight to uint
								// would throw an InvalidCastException.
								todo += (uint)(long)result;
							}
						}
						if (localToOnline != "")
						{
							using (MySqlCommand query = new MySqlCommand("SELECT COUNT(*) FROM `bills` WHERE " + localToOnline, localCon))
							{
								Manager.DatabaseQuery(null, query);
								object result = query.ExecuteScalar();
								todo += (uint)(long)result;
							}
						}

						Global.ProgressForm.ProgressCallback("Rechnungen sync", todo, 0);

						uint done = 0;

						// Phase 1: remote rows that are newer than their local copy overwrite the
						// local row, including its tstamp. The local tstamp then equals the remote
						// one. Because onlineCheck was built beforehand with a strict
						// greater-than, it does not select this row in phase 3, so the row is not
						// sent back.
						if (localCheck != "")
						{
							using (MySqlCommand query = new MySqlCommand("SELECT * FROM `bills` WHERE " + localCheck, onlineCon))
							{
								Manager.DatabaseQuery(null, query);
								using (MySqlDataReader result = query.ExecuteReader())
								{
									while (result.Read())
									{
										using (MySqlCommand cQuery = new MySqlCommand("UPDATE `bills` SET `number_offset` = @number_offset,`number_formatted` = @number_formatted,`html` = @html,`sum` = @sum, `customer`=@customer,`customer_string`=@customer_string,`crdate`=@crdate, tstamp = @tstamp WHERE id = @id", localCon))
										{
											// done counts bill rows only; link changes do not
											// advance the progress.
											done++;
											Global.ProgressForm.ProgressCallback("Rechnungen sync", todo, done);
											cQuery.Parameters.AddWithValue("@id", result.GetUInt64("id"));
											cQuery.Parameters.AddWithValue("@tstamp", result.GetDateTime("tstamp"));
											cQuery.Parameters.AddWithValue("@crdate", result.GetDateTime("crdate"));
											cQuery.Parameters.AddWithValue("@number_offset", result.GetUInt64("number_offset"));
											cQuery.Parameters.AddWithValue("@number_formatted", result.GetString("number_formatted"));
											// html may be NULL at the source; GetString then
											// throws, and an empty string is written instead. The
											// other columns have no such fallback, so a NULL in
											// any of them throws and ends the whole sync run.
											try
											{
												cQuery.Parameters.AddWithValue("@html", result.GetString("html"));
											}
											catch { cQuery.Parameters.AddWithValue("@html", ""); }
											cQuery.Parameters.AddWithValue("@sum", result.GetDecimal("sum"));
											cQuery.Parameters.AddWithValue("@customer", result.GetUInt64("customer"));
											cQuery.Parameters.AddWithValue("@customer_string", result.GetString("customer_string"));

											Manager.DatabaseQuery(null, cQuery);
											cQuery.Prepare();
											cQuery.ExecuteNonQuery();
										}

										// Links for this bill are reconciled so that the local
										// side ends up with the remote set. Order ids present on
										// both sides are dropped from both lists, then links that
										// exist only locally are deleted locally and links that
										// exist only remotely are inserted locally. For example,
										// local orders 10, 11 and remote orders 11, 12 delete 10
										// and insert 12 locally.
										var localB2OIds = new List<string>();
										var onlineB2OIds = new List<string>();

										using (MySqlCommand oQuery = new MySqlCommand("SELECT orders_id FROM `bills2orders` WHERE bills_id = @bill", onlineCon2))
										{
											oQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
											Manager.DatabaseQuery(null, oQuery);
											oQuery.Prepare();

											using (MySqlDataReader oResult = oQuery.ExecuteReader())
											{
												while (oResult.Read())
												{
													onlineB2OIds.Add(oResult.GetUInt32("orders_id").ToString());
												}
												oResult.Close();
											}
										}
										using (MySqlCommand ooQuery = new MySqlCommand("SELECT orders_id FROM `bills2orders` WHERE bills_id = @bill", localCon2))
										{
											ooQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
											Manager.DatabaseQuery(null, ooQuery);
											ooQuery.Prepare();

											using (MySqlDataReader oooResult = ooQuery.ExecuteReader())
											{
												while (oooResult.Read())
												{
													localB2OIds.Add(oooResult.GetUInt32("orders_id").ToString());
												}
												oooResult.Close();
											}
										}

										List<string> b2oDuplicates = new List<string>();

										foreach (var s in localB2OIds)
										{
											if (onlineB2OIds.Contains(s))
												b2oDuplicates.Add(s);
										}
										foreach (var s in onlineB2OIds)
										{
											if (localB2OIds.Contains(s)) b2oDuplicates.Add(s);
										}
										foreach (var s in b2oDuplicates)
										{
											localB2OIds.Remove(s);
											onlineB2OIds.Remove(s);
										}

										if (localB2OIds.Count > 0)
										{
											using (MySqlCommand b2oQuery = new MySqlCommand("DELETE FROM `bills2orders` WHERE bills_id = @bill AND orders_id IN (" + String.Join(", ", localB2OIds) + ")", localCon2))
											{
												b2oQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
												Manager.DatabaseQuery(null, b2oQuery);
												b2oQuery.Prepare();
												b2oQuery.ExecuteNonQuery();
											}
										}
										if (onlineB2OIds.Count > 0)
										{
											foreach (string line in onlineB2OIds)
											{
												using (MySqlCommand b2oQuery = new MySqlCommand("INSERT INTO `bills2orders` SET bills_id = @bill, orders_id = @order", localCon2))
												{
													b2oQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
													b2oQuery.Parameters.AddWithValue("@order", line);
													Manager.DatabaseQuery(null, b2oQuery);
													b2oQuery.Prepare();
													b2oQuery.ExecuteNonQuery();
												}
											}
										}
									}
									result.Close();
								}
							}
						}
						// Phase 2: rows that exist only remotely are inserted locally with their
						// original id, so both databases keep the same id for the bill. Their
						// links are then reconciled in the same direction as phase 1, with the
						// local side following the remote one.
						if (onlineIdCheck != "")
						{
							using (MySqlCommand query = new MySqlCommand("SELECT * FROM `bills` WHERE " + onlineIdCheck, onlineCon))
							{
								Manager.DatabaseQuery(null, query);
								using (MySqlDataReader result = query.ExecuteReader())
								{
									while (result.Read())
									{
										using (MySqlCommand cQuery = new MySqlCommand("INSERT INTO `bills` SET `number_offset` = @number_offset,`number_formatted` = @number_formatted,`html` = @html,`sum` = @sum, `customer`=@customer,`customer_string`=@customer_string,`crdate`=@crdate, tstamp = @tstamp, id = @id", localCon))
										{
											done++;
											Global.ProgressForm.ProgressCallback("Rechnungen sync", todo, done);
											cQuery.Parameters.AddWithValue("@id", result.GetUInt64("id"));
											cQuery.Parameters.AddWithValue("@tstamp", result.GetDateTime("tstamp"));
											cQuery.Parameters.AddWithValue("@crdate", result.GetDateTime("crdate"));
											cQuery.Parameters.AddWithValue("@number_offset", result.GetUInt64("number_offset"));
											cQuery.Parameters.AddWithValue("@number_formatted", result.GetString("number_formatted"));
											try
											{
												cQuery.Parameters.AddWithValue("@html", result.GetString("html"));
											}
											catch { cQuery.Parameters.AddWithValue("@html", ""); }
											cQuery.Parameters.AddWithValue("@sum", result.GetDecimal("sum"));
											cQuery.Parameters.AddWithValue("@customer", result.GetUInt64("customer"));
											cQuery.Parameters.AddWithValue("@customer_string", result.GetString("customer_string"));

											Manager.DatabaseQuery(null, cQuery);
											cQuery.Prepare();
											cQuery.ExecuteNonQuery();
										}

										var localB2OIds = new List<string>();
										var onlineB2OIds = new List<string>();

										using (MySqlCommand oQuery = new MySqlCommand("SELECT orders_id FROM `bills2orders` WHERE bills_id = @bill", onlineCon2))
										{
											oQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
											Manager.DatabaseQuery(null, oQuery);
											oQuery.Prepare();

											using (MySqlDataReader oResult = oQuery.ExecuteReader())
											{
												while (oResult.Read())
												{
													onlineB2OIds.Add(oResult.GetUInt32("orders_id").ToString());
												}
												oResult.Close();
											}
										}
										using (MySqlCommand ooQuery = new MySqlCommand("SELECT orders_id FROM `bills2orders` WHERE bills_id = @bill", localCon2))
										{
											ooQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
											Manager.DatabaseQuery(null, ooQuery);
											ooQuery.Prepare();

											using (MySqlDataReader oooResult = ooQuery.ExecuteReader())
											{
												while (oooResult.Read())
												{
													localB2OIds.Add(oooResult.GetUInt32("orders_id").ToString());
												}
												oooResult.Close();
											}
										}

										List<string> b2oDuplicates = new List<string>();

										foreach (var s in localB2OIds)
										{
											if (onlineB2OIds.Contains(s))
												b2oDuplicates.Add(s);
										}
										foreach (var s in onlineB2OIds)
										{
											if (localB2OIds.Contains(s)) b2oDuplicates.Add(s);
										}
										foreach (var s in b2oDuplicates)
										{
											localB2OIds.Remove(s);
											onlineB2OIds.Remove(s);
										}

										if (localB2OIds.Count > 0)
										{
											using (MySqlCommand b2oQuery = new MySqlCommand("DELETE FROM `bills2orders` WHERE bills_id = @bill AND orders_id IN (" + String.Join(", ", localB2OIds) + ")", localCon2))
											{
												b2oQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
												Manager.DatabaseQuery(null, b2oQuery);
												b2oQuery.Prepare();
												b2oQuery.ExecuteNonQuery();
											}
										}
										if (onlineB2OIds.Count > 0)
										{
											foreach (string line in onlineB2OIds)
											{
												using (MySqlCommand b2oQuery = new MySqlCommand("INSERT INTO `bills2orders` SET bills_id = @bill, orders_id = @order", localCon2))
												{
													b2oQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
													b2oQuery.Parameters.AddWithValue("@order", line);
													Manager.DatabaseQuery(null, b2oQuery);
													b2oQuery.Prepare();
													b2oQuery.ExecuteNonQuery();
												}
											}
										}
									}
									result.Close();
								}
							}
						}

						// Phase 3 mirrors phase 1. Local rows newer than their remote copy
						// overwrite the remote row, and the remote links are made to match the
						// local ones. Links that exist only remotely are deleted remotely, and
						// links that exist only locally are inserted remotely.
						if (onlineCheck != "")
						{
							using (MySqlCommand query = new MySqlCommand("SELECT * FROM `bills` WHERE " + onlineCheck, localCon))
							{
								Manager.DatabaseQuery(null, query);
								using (MySqlDataReader result = query.ExecuteReader())
								{
									while (result.Read())
									{
										using (MySqlCommand cQuery = new MySqlCommand("UPDATE `bills` SET `number_offset` = @number_offset,`number_formatted` = @number_formatted,`html` = @html,`sum` = @sum, `customer`=@customer,`customer_string`=@customer_string,`crdate`=@crdate, tstamp = @tstamp WHERE id = @id", onlineCon))
										{
											done++;
											Global.ProgressForm.ProgressCallback("Rechnungen sync", todo, done);
											cQuery.Parameters.AddWithValue("@id", result.GetUInt64("id"));
											cQuery.Parameters.AddWithValue("@tstamp", result.GetDateTime("tstamp"));
											cQuery.Parameters.AddWithValue("@crdate", result.GetDateTime("crdate"));
											cQuery.Parameters.AddWithValue("@number_offset", result.GetUInt64("number_offset"));
											cQuery.Parameters.AddWithValue("@number_formatted", result.GetString("number_formatted"));
											try
											{
												cQuery.Parameters.AddWithValue("@html", result.GetString("html"));
											}
											catch { cQuery.Parameters.AddWithValue("@html", ""); }
											cQuery.Parameters.AddWithValue("@sum", result.GetDecimal("sum"));
											cQuery.Parameters.AddWithValue("@customer", result.GetUInt64("customer"));
											cQuery.Parameters.AddWithValue("@customer_string", result.GetString("customer_string"));

											Manager.DatabaseQuery(null, cQuery);
											cQuery.Prepare();
											cQuery.ExecuteNonQuery();
										}

										var localB2OIds = new List<string>();
										var onlineB2OIds = new List<string>();

										using (MySqlCommand oQuery = new MySqlCommand("SELECT orders_id FROM `bills2orders` WHERE bills_id = @bill", localCon2))
										{
											oQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
											Manager.DatabaseQuery(null, oQuery);
											oQuery.Prepare();

											using (MySqlDataReader oResult = oQuery.ExecuteReader())
											{
												while (oResult.Read())
												{
													localB2OIds.Add(oResult.GetUInt32("orders_id").ToString());
												}
												oResult.Close();
											}
										}
										using (MySqlCommand ooQuery = new MySqlCommand("SELECT orders_id FROM `bills2orders` WHERE bills_id = @bill", onlineCon2))
										{
											ooQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
											Manager.DatabaseQuery(null, ooQuery);
											ooQuery.Prepare();

											using (MySqlDataReader oooResult = ooQuery.ExecuteReader())
											{
												while (oooResult.Read())
												{
													onlineB2OIds.Add(oooResult.GetUInt32("orders_id").ToString());
												}
												oooResult.Close();
											}
										}

										List<string> b2oDuplicates = new List<string>();

										foreach (var s in onlineB2OIds)
										{
											if (localB2OIds.Contains(s)) b2oDuplicates.Add(s);
										}
										foreach (var s in localB2OIds)
										{
											if (onlineB2OIds.Contains(s)) b2oDuplicates.Add(s);
										}
										foreach (var s in b2oDuplicates)
										{
											localB2OIds.Remove(s);
											onlineB2OIds.Remove(s);
										}

										if (onlineB2OIds.Count > 0)
										{
											using (MySqlCommand b2oQuery = new MySqlCommand("DELETE FROM `bills2orders` WHERE bills_id = @bill AND orders_id IN (" + String.Join(", ", onlineB2OIds) + ")", onlineCon2))
											{
												b2oQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
												Manager.DatabaseQuery(null, b2oQuery);
												b2oQuery.Prepare();
												b2oQuery.ExecuteNonQuery();
											}
										}
										if (localB2OIds.Count > 0)
										{
											foreach (string line in localB2OIds)
											{
												using (MySqlCommand b2oQuery = new MySqlCommand("INSERT INTO `bills2orders` SET bills_id = @bill, orders_id = @order", onlineCon2))
												{
													b2oQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
													b2oQuery.Parameters.AddWithValue("@order", line);
													Manager.DatabaseQuery(null, b2oQuery);
													b2oQuery.Prepare();
													b2oQuery.ExecuteNonQuery();
												}
											}
										}
									}
									result.Close();
								}
							}
						}
						// Phase 4: local-only rows are inserted remotely with their id, and their
						// links are pushed as in phase 3. The id lists were fixed before any phase
						// ran, so rows inserted locally in phase 2 are not treated as local-only
						// here.
						if (localIdCheck != "")
						{
							using (MySqlCommand query = new MySqlCommand("SELECT * FROM `bills` WHERE " + localIdCheck, localCon))
							{
								Manager.DatabaseQuery(null, query);
								using (MySqlDataReader result = query.ExecuteReader())
								{
									while (result.Read())
									{
										using (MySqlCommand cQuery = new MySqlCommand("INSERT INTO `bills` SET `number_offset` = @number_offset,`number_formatted` = @number_formatted,`html` = @html,`sum` = @sum, `customer`=@customer,`customer_string`=@customer_string,`crdate`=@crdate, tstamp = @tstamp, id = @id", onlineCon))
										{
											done++;
											Global.ProgressForm.ProgressCallback("Rechnungen sync", todo, done);
											cQuery.Parameters.AddWithValue("@id", result.GetUInt64("id"));
											cQuery.Parameters.AddWithValue("@tstamp", result.GetDateTime("tstamp"));
											cQuery.Parameters.AddWithValue("@crdate", result.GetDateTime("crdate"));
											cQuery.Parameters.AddWithValue("@number_offset", result.GetUInt64("number_offset"));
											cQuery.Parameters.AddWithValue("@number_formatted", result.GetString("number_formatted"));
											try
											{
												cQuery.Parameters.AddWithValue("@html", result.GetString("html"));
											}
											catch { cQuery.Parameters.AddWithValue("@html", ""); }
											cQuery.Parameters.AddWithValue("@sum", result.GetDecimal("sum"));
											cQuery.Parameters.AddWithValue("@customer", result.GetUInt64("customer"));
											cQuery.Parameters.AddWithValue("@customer_string", result.GetString("customer_string"));

											Manager.DatabaseQuery(null, cQuery);
											cQuery.Prepare();
											cQuery.ExecuteNonQuery();
										}

										var localB2OIds = new List<string>();
										var onlineB2OIds = new List<string>();

										using (MySqlCommand oQuery = new MySqlCommand("SELECT orders_id FROM `bills2orders` WHERE bills_id = @bill", localCon2))
										{
											oQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
											Manager.DatabaseQuery(null, oQuery);
											oQuery.Prepare();

											using (MySqlDataReader oResult = oQuery.ExecuteReader())
											{
												while (oResult.Read())
												{
													localB2OIds.Add(oResult.GetUInt32("orders_id").ToString());
												}
												oResult.Close();
											}
										}
										using (MySqlCommand ooQuery = new MySqlCommand("SELECT orders_id FROM `bills2orders` WHERE bills_id = @bill", onlineCon2))
										{
											ooQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
											Manager.DatabaseQuery(null, ooQuery);
											ooQuery.Prepare();

											using (MySqlDataReader oooResult = ooQuery.ExecuteReader())
											{
												while (oooResult.Read())
												{
													onlineB2OIds.Add(oooResult.GetUInt32("orders_id").ToString());
												}
												oooResult.Close();
											}
										}

										List<string> b2oDuplicates = new List<string>();

										foreach (var s in onlineB2OIds)
										{
											if (localB2OIds.Contains(s)) b2oDuplicates.Add(s);
										}
										foreach (var s in localB2OIds)
										{
											if (onlineB2OIds.Contains(s)) b2oDuplicates.Add(s);
										}
										foreach (var s in b2oDuplicates)
										{
											localB2OIds.Remove(s);
											onlineB2OIds.Remove(s);
										}

										if (onlineB2OIds.Count > 0)
										{
											using (MySqlCommand b2oQuery = new MySqlCommand("DELETE FROM `bills2orders` WHERE bills_id = @bill AND orders_id IN (" + String.Join(", ", onlineB2OIds) + ")", onlineCon2))
											{
												b2oQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
												Manager.DatabaseQuery(null, b2oQuery);
												b2oQuery.Prepare();
												b2oQuery.ExecuteNonQuery();
											}
										}
										if (localB2OIds.Count > 0)
										{
											foreach (string line in localB2OIds)
											{
												using (MySqlCommand b2oQuery = new MySqlCommand("INSERT INTO `bills2orders` SET bills_id = @bill, orders_id = @order", onlineCon2))
												{
													b2oQuery.Parameters.AddWithValue("@bill", result.GetUInt32("id"));
													b2oQuery.Parameters.AddWithValue("@order", line);
													Manager.DatabaseQuery(null, b2oQuery);
													b2oQuery.Prepare();
													b2oQuery.ExecuteNonQuery();
												}
											}
										}
									}
									result.Close();
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// An exception from any phase ends the run here. The phases run without a
				// transaction in this method, so rows and links written before the exception stay
				// written.
				Valnezo.Log.Manager.Add("Rechnung.Sync", "Beim Synchronisieren der Rechnungen trat ein Fehler auf", ex, Valnezo.Log.Type.Error);
			}

			Manager.Syncing = Rechnung.Syncing = false;
		}

		/// <summary>
		/// The next free bill number is the highest stored number_offset, raised to at least
		/// Configuration.Terminal.deliveryNumberOffset, plus one. On an empty table MAX returns
		/// DBNull, so the result is the offset plus one. For example, a stored maximum of 41 with
		/// an offset of 100 gives 101, and 250 with 100 gives 251. Any failure is rethrown as a
		/// plain Exception that carries the original message.
		/// </summary>
		public static ulong NextRechnungsnummer
		{
			get
			{
				ulong nextNum = 0;

				try
				{
					using (MySqlConnection con = Manager.NewConnection)
					{
						using (MySqlCommand query = new MySqlCommand("SELECT MAX(`number_offset`) FROM `bills`", con))
						{
							query.Prepare();
							object result = query.ExecuteScalar();

							nextNum = result is DBNull ? Configuration.Terminal.deliveryNumberOffset : Math.Max((ulong)result, Configuration.Terminal.deliveryNumberOffset);
							nextNum++;
						}
						Manager.Release(con);
					}
				}
				catch (Exception ex)
				{
					throw new Exception("Konnte keine Verbindung zum lokalen Datenbankserver herstellen:\r\n\\n" + ex.Message);
				}

				return nextNum;
			}
		}

		/// <summary>
		/// Creates a bill for one order, links the two in bills2orders and returns the bill read
		/// back through ById, which also caches it. The number comes from
		/// NumberGenerator.GenerateNewOrder, the date and customer from Global.CurrentKaufProzess,
		/// and the text and sum from the order. On any exception the user is asked to retry or
		/// cancel, and the attempt repeats until it succeeds or is cancelled. A cancel before the
		/// bill insert returns null.
		/// </summary>
		public static Rechnung CreateFromBestellung(Bestellung best)
		{
			bool success = false;
			bool abort = false;
			Rechnung r = null;

			do
			{
				try
				{
					using (MySqlConnection con = Manager.NewConnection)
					{
						if (!(con is null))
						{
							using (MySqlCommand cmd = new MySqlCommand("INSERT INTO `bills` SET `tstamp`= NOW(),`crdate`=@crdate,`customer`=@customer,`customer_string`=@customer_string,`sum`=@sum,`number_formatted`=@number_formatted,`number_offset`=@number_offset,`html`=@html", con))
							{
								var nextNum = NextRechnungsnummer;

								cmd.Parameters.AddWithValue("@crdate", Global.CurrentKaufProzess.Date);
								var genRes = NumberGenerator.GenerateNewOrder();
								cmd.Parameters.AddWithValue("@number_offset", genRes.Offset);
								cmd.Parameters.AddWithValue("@html", "");
								cmd.Parameters.AddWithValue("@number_formatted", genRes.Formatted);
								// Without a current customer the bill gets customer 0 and the
								// fixed text Gast; with one, it takes the order's CustomerString.
								cmd.Parameters.AddWithValue("@customer", Global.CurrentKaufProzess.Customer != null ? Global.CurrentKaufProzess.Customer.Id : 0);
								cmd.Parameters.AddWithValue("@customer_string", Global.CurrentKaufProzess.Customer != null ? best.CustomerString : "Gast");
								cmd.Parameters.AddWithValue("@sum", best.Sum);
								cmd.Prepare();
								Manager.DatabaseQuery(null, cmd);
								cmd.ExecuteNonQuery();
								success = true;
								r = ById((uint)cmd.LastInsertedId);
							}
							using (MySqlCommand cmd = new MySqlCommand("INSERT INTO `bills2orders` SET `bills_id`=@bill,`orders_id`=@order", con))
							{
								cmd.Parameters.AddWithValue("@bill", r.Id);
								cmd.Parameters.AddWithValue("@order", best.Id);
								cmd.Prepare();
								Manager.DatabaseQuery(null, cmd);
								cmd.ExecuteNonQuery();
							}
						}
						Manager.Release(con);
						// A null connection skips both inserts. Throwing here sends that case into
						// the same retry dialog as a failed query.
						if (con is null) throw new InvalidOperationException("Keine Verbindung zur lokalen Datenbank.");
					}
				}
				catch
				{
					// Retry sets abort to false, so the loop runs again; Cancel ends it. The
					// dialog is owned by Global.CurrentForm when one is set.
					abort = Global.CurrentForm == null ?
						MessageBox.Show("Fehler beim anlegen der Bestellung.\n\nErneut versuchen?", "Fehler", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == DialogResult.Cancel :
						MessageBox.Show(Global.CurrentForm, "Fehler beim anlegen der Bestellung.\n\nErneut versuchen?", "Fehler", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == DialogResult.Cancel;
				}
			}
			while (!success && !abort);

			return r;
		}
		/// <summary>
		/// Same flow for several orders billed to one customer. The bill's sum is the total of all
		/// order sums, its date is the current time, its customer and text come from cust, and one
		/// bills2orders row is written per order. For example, orders with sums 10.50 and 4.25
		/// produce a bill with sum 14.75.
		/// </summary>
		public static Rechnung CreateFromBestellung(LargeRecordCollection<Bestellung> best, Customer cust)
		{
			bool success = false;
			bool abort = false;
			Rechnung r = null;

			do
			{
				try
				{
					using (MySqlConnection con = Manager.NewConnection)
					{
						// The total is recomputed on every retry, before the connection is
						// checked.
						decimal sum = 0;

						foreach (var obj in best)
						{
							sum += obj.Value.Sum;
						}

						if (!(con is null))
						{
							using (MySqlCommand cmd = new MySqlCommand("INSERT INTO `bills` SET `tstamp`= NOW(),`crdate`=@crdate,`customer`=@customer,`customer_string`=@customer_string,`sum`=@sum,`number_formatted`=@number_formatted,`number_offset`=@number_offset,`html`=@html", con))
							{
								var nextNum = NextRechnungsnummer;

								cmd.Parameters.AddWithValue("@crdate", DateTime.Now);
								var genRes = NumberGenerator.GenerateNewOrder();
								cmd.Parameters.AddWithValue("@number_offset", genRes.Offset);
								cmd.Parameters.AddWithValue("@number_formatted", genRes.Formatted);
								cmd.Parameters.AddWithValue("@html", "");
								// cust is used without a null check. A null cust throws here
								// inside the try, which leads to the retry dialog.
								cmd.Parameters.AddWithValue("@customer", cust.Id);
								cmd.Parameters.AddWithValue("@customer_string", cust.ToString());
								cmd.Parameters.AddWithValue("@sum", sum);
								cmd.Prepare();
								Manager.DatabaseQuery(null, cmd);
								cmd.ExecuteNonQuery();
								success = true;
								r = ById((uint)cmd.LastInsertedId);
							}

							foreach (var obj in best)
							{
								using (MySqlCommand cmd = new MySqlCommand("INSERT INTO `bills2orders` SET `bills_id`=@bill,`orders_id`=@order", con))
								{
									cmd.Parameters.AddWithValue("@bill", r.Id);
									cmd.Parameters.AddWithValue("@order", obj.Value.Id);
									cmd.Prepare();
									Manager.DatabaseQuery(null, cmd);
									cmd.ExecuteNonQuery();
								}
							}
						}
						Manager.Release(con);
						if (con is null) throw new InvalidOperationException("Keine Verbindung zur lokalen Datenbank.");
					}
				}
				catch
				{
					abort = Global.CurrentForm == null ?
						MessageBox.Show("Fehler beim anlegen der Bestellung.\n\nErneut versuchen?", "Fehler", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == DialogResult.Cancel :
						MessageBox.Show(Global.CurrentForm, "Fehler beim anlegen der Bestellung.\n\nErneut versuchen?", "Fehler", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == DialogResult.Cancel;
				}
			}
			while (!success && !abort);

			return r;
		}

		public bool TrySyncOnline()
		{
			return true;
		}
	}
}
