/*
 * Maps rows of the local customer table to Customer objects held in a static cache keyed by id, so
 * a lookup that finds a cached id returns that same instance. ParseFromResult fills an object from
 * a query row with change tracking off, then turns tracking on so later property sets mark the
 * object dirty for Save. Save writes the object back, finding the row by its original id. Parent
 * links form a tree of customers: ParentCustomer climbs to the root, Siblings gathers the whole
 * tree, and open bills and credit rights are judged across it. Sync copies rows both ways between
 * the local and remote databases by comparing timestamps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Valnezo.LocalDatabase.Tables
{
	/// <summary>
	/// Within this file new instances are built only by ParseFromResult, since the constructor is
	/// protected. Callers get objects through ById, ByNummer, ByParent, All, Create or
	/// WithPendingBills, and all of these pass through that parser.
	/// </summary>
	public class Customer : DatabaseTable, IDisposable, IRecord
    {
		/// <summary>
		/// Identity map from database id to the single Customer instance for that row.
		/// ParseFromResult adds new entries and refreshes existing ones in place, Save moves an
		/// entry when Id changes, and Delete removes it. The reading methods return the cached
		/// entry instead of building a new object unless forceReload is set.
		/// </summary>
		protected static Dictionary<uint, Customer> Cache = new Dictionary<uint, Customer>();
		/// <summary>
		/// True while Sync runs. Sync returns at once when it is already set, and it sets and
		/// clears Manager.Syncing together with it.
		/// </summary>
		public static bool Syncing = false;

		/*
         *  Constants, field and properties
         */
		public const string TableName = "customer";

		private uint number;
		/// <summary>
		/// Every data property below follows this pattern. A set on a record marked Deleted throws
		/// RecordDeletedException, and the value raises ChangesMade only while TrackChanges is on.
		/// The constructor and ParseFromResult switch tracking off while loading, so filling an
		/// object from the database does not make it dirty; only later assignments do. Save writes
		/// nothing unless ChangesMade is true.
		/// </summary>
		public uint Number
		{
			get
			{
				return number;
			}
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				number = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private uint parent;
		/// <summary>
		/// Id of the customer above this one in the tree, with 0 marking a root. ParentCustomer
		/// follows these ids upward until it reaches 0, and ByParent finds the rows whose parent
		/// column equals a given id.
		/// </summary>
		public uint Parent
		{
			get
			{
				return parent;
			}
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				parent = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private string firstName;
		public string FirstName
		{
			get
			{
				return firstName;
			}
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				firstName = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private string lastName;
		public string LastName
		{
			get
			{
				return lastName;
			}
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				lastName = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private string companyName;
		public string CompanyName
		{
			get
			{
				return companyName;
			}
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				companyName = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private string title;
		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				title = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		/// <summary>
		/// Holds the two address lines. Their setters check Deleted and raise ChangesMade on this
		/// customer, so address edits are saved like any other field. Dispose sets this property to
		/// null.
		/// </summary>
		public AdressLineCollection Adress
		{
			get;
			private set;
		}

		private string zipcode;
		public string ZipCode
		{
			get
			{
				return zipcode;
			}
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				zipcode = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private string city;
		public string City
		{
			get
			{
				return city;
			}
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				city = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private string country;
		public string Country
		{
			get
			{
				return country;
			}
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				country = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private string eMail;
		public string EMail
		{
			get
			{
				return eMail;
			}
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				eMail = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private string phone;
		public string Phone
		{
			get { return phone; }
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				phone = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private string password;
		/// <summary>
		/// The getter is private, so outside code can set the password but cannot read it back.
		/// Save reads the backing field directly.
		/// </summary>
		public string Password
		{
			private get { return password; }
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				password = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private bool disabled;
		public bool Disabled
		{
			get
			{
				return disabled;
			}

			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				disabled = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private bool passwordResetRequested;
		public bool PasswordResetRequested
		{
			get { return passwordResetRequested; }
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				passwordResetRequested = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private string servicePin;
		/// <summary>
		/// Readable only inside the class; outside code checks a pin through VerifyServicePin
		/// instead of reading it.
		/// </summary>
		public string ServicePin
		{
			private get
			{
				return servicePin;
			}
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				servicePin = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}
		/// <summary>
		/// When no pin is required, any input passes, null included. Otherwise the argument must
		/// equal the stored pin by ordinal string equality, so a difference in case or a
		/// surrounding space fails the check.
		/// </summary>
		public bool VerifyServicePin( string pin )
		{
			return ( !servicePinRequired || servicePin == pin );
		}


		private bool servicePinRequired;
		/// <summary>
		/// The setter is private, so in this class the flag changes only when ParseFromResult loads
		/// the service_pin_required column. Save writes the loaded value back unchanged.
		/// </summary>
		public bool ServicePinRequired
		{
			get
			{
				return servicePinRequired;
			}
			private set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				servicePinRequired = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private bool mayBuyOnCredit;
		public bool MayBuyOnCredit
		{
			get
			{
				return mayBuyOnCredit;
			}

			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				mayBuyOnCredit = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}
		/// <summary>
		/// Reads the credit flag of the root of the parent chain, not this customer's own flag. For
		/// a root customer ParentCustomer returns this object, so the result equals its own
		/// MayBuyOnCredit. For customer 7 whose parent is root 3, only customer 3's flag counts. If
		/// an ancestor cannot be loaded, the answer is false. Each uncached ancestor costs a query
		/// on every read.
		/// </summary>
		public bool MayHoweverBuyOnCredit
		{
			get
			{
				Customer pk = ParentCustomer();
				return pk != null && pk.MayBuyOnCredit;
			}
		}

		/// <summary>
		/// Builds the whole OpenBills collection on every call, so it costs the same tree walk and
		/// bill query as OpenBills itself.
		/// </summary>
		public bool HasOpenBills { get { return OpenBills.Count > 0; } }
		public LargeRecordCollection<Bestellung> OpenBills
		{
			get
			{
				// Gathers the ids of every customer in this customer's tree through Siblings and
				// asks Bestellung for unpaid entries of all of them in one call. For example, root
				// 3 with children 7 and 9 gives ids 3, 7 and 9. The result is the same whichever
				// of the three customers it is read on.
				List<uint> customers = new List<uint>();
				foreach( KeyValuePair<uint, Customer> c in Siblings() )
				{
					customers.Add( c.Key );
				}
				return Bestellung.UnpaidByCustomers( customers );
			}
		}


		private string numberFormatted;
		/// <summary>
		/// Display form of the customer number, which ToString shows. Create fills it from
		/// NumberGenerator. ParseFromResult keeps whatever the column read returns, with no
		/// null-to-empty fallback.
		/// </summary>
		public string NumberFormatted
		{
			get { return numberFormatted; }
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				numberFormatted = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private decimal discount;
		public decimal Discount
		{
			get { return discount; }
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				discount = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private uint billingInterval;
		/// <summary>
		/// WithPendingBills reads this value from automatic_billing. A value of 1 selects the
		/// customer on every run, 2 on the weekday given by BillingValue, and 3 on the day of month
		/// given by BillingValue. Any other value matches none of its conditions.
		/// </summary>
		public uint BillingInterval
		{
			get { return billingInterval; }
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				billingInterval = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private uint billingValue;
		/// <summary>
		/// Its meaning depends on BillingInterval. With interval 2 it is compared with today's
		/// DayOfWeek. With interval 3 it is compared with the day of month minus one, so a stored 0
		/// means the first and 14 means the fifteenth. ParseFromResult defaults it to 1 when the
		/// column cannot be read.
		/// </summary>
		public uint BillingValue
		{
			get { return billingValue; }
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				billingValue = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		/// <summary>
		/// Loaded from number_offset, and set for new rows from the NumberGenerator scheme in
		/// Create. Save does not write it, so its stored value changes only through Create or Sync.
		/// </summary>
		public uint NumberOffset { get; private set; }

		private string localReference;
		public string LocalReference
		{
			get { return localReference; }
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				localReference = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private bool groupBillsByMonth;
		public bool GroupBillsByMonth
		{
			get { return groupBillsByMonth; }
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				groupBillsByMonth = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		private bool groupBillsByReference;
		public bool GroupBillsByReference
		{
			get { return groupBillsByReference; }
			set
			{
				if( Deleted )
				{
					throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
				}
				groupBillsByReference = value;
				if( TrackChanges )
				{
					ChangesMade = true;
				}
			}
		}

		public string[] AllReferences
		{
			get
			{
				// Collects the distinct, non-blank Reference values of this customer's own
				// Bestellung entries, not those of the rest of the tree, and sorts them with the
				// default string comparison. For example, references A, blank, B and A yield A and
				// B. Because dedup uses List.Contains, the cost grows quadratically with the
				// number of distinct references. Id must hold a value.
				List<string> result = new List<string>();
				foreach( Bestellung o in Bestellung.ByCustomer( Id.Value ).Values )
				{
					if( !result.Contains( o.Reference ) && !string.IsNullOrWhiteSpace( o.Reference ) )
					{
						result.Add( o.Reference );
					}
				}
				result.Sort();
				return result.ToArray();
			}
		}

		public string[] ReferencesOfTheLastThreeMonths
		{
			get
			{
				List<string> result = new List<string>();
				// The limit is three calendar months before now, in local time. AddMonths clamps
				// the day, so when today is the 31st and the month three back has 30 days, the
				// limit falls on that month's last day. Only entries created strictly after the
				// limit count; otherwise the filtering matches AllReferences.
				DateTime limit = DateTime.Now.AddMonths( -3 );
				foreach( Bestellung o in Bestellung.ByCustomer( Id.Value ).Values )
				{
					if( !result.Contains( o.Reference ) && !string.IsNullOrWhiteSpace( o.Reference ) && o.CreateDate > limit )
					{
						result.Add( o.Reference );
					}
				}
				result.Sort();
				return result.ToArray();
			}
		}



		/*
         *  Constructor & Destructor
         */
		private bool disposed = false;
		/// <summary>
		/// Tracking stays off until ParseFromResult has filled every field. Adress must exist
		/// before then because ParseFromResult writes its lines.
		/// </summary>
		protected Customer()
		{
			TrackChanges = false;
			Adress = new AdressLineCollection( this );
		}
		/// <summary>
		/// Runs only when Dispose was never called, because Dispose suppresses finalization. It
		/// clears the same fields, with disposing false.
		/// </summary>
		~Customer()
		{
			Dispose( false );
		}


		/*
         *  Helper methods
         */
		protected static Customer ParseFromResult( MySqlDataReader result )
		{
			// Runs under the Cache lock, so the check-then-add on the cache and the field
			// assignments for one row are not interleaved with another parse. A row whose id is
			// already cached refreshes that same object, and any pending changes are dropped
			// because ChangesMade is cleared. A new id gets a new object, which is added to the
			// cache before its fields are filled.
			lock( Cache )
			{
				try
				{
					Customer instance;

					// The id is read outside the per-column guards. A row without a readable id
					// therefore falls to the outer catch, and the method returns null.
					uint id = result.GetUInt32( "id" );
					if( Cache.ContainsKey( id ) )
					{
						instance = Cache[id];
						instance.TrackChanges = false;
						instance.ChangesMade = false;
					}
					else
					{
						instance = new Customer();
						Cache.Add( id, instance );
					}
					// Both ids start equal. Save finds the row by OriginalId, so a later change to
					// Id renames the row instead of selecting a different one.
					instance.Id = instance.OriginalId = id;
					// Each column below is read in its own try, so a missing column or an
					// unreadable value substitutes a default instead of aborting the row. A
					// missing number becomes the terminal offset plus the id; for example, offset
					// 10000 and id 42 give 10042.
					try { instance.Number = result.GetUInt32( "number" ); }
					catch { instance.Number = Configuration.Terminal.customerNumberOffset + instance.Id.Value; }
					// Text columns fall back to the empty string both when the read fails and when
					// it returns null. NumberFormatted and LocalReference do not use the null
					// fallback.
					try { instance.FirstName = result.GetString( "first_name" ) ?? String.Empty; }
					catch { instance.FirstName = String.Empty; }
					try { instance.LastName = result.GetString( "last_name" ) ?? String.Empty; }
					catch { instance.LastName = String.Empty; }
					try { instance.CompanyName = result.GetString( "company_name" ) ?? String.Empty; }
					catch { instance.CompanyName = String.Empty; }
					try { instance.Title = result.GetString( "title" ) ?? String.Empty; }
					catch { instance.Title = String.Empty; }
					try { instance.Adress.Line1 = result.GetString( "address_1" ) ?? String.Empty; }
					catch { instance.Adress.Line1 = String.Empty; }
					try { instance.Adress.Line2 = result.GetString( "address_2" ) ?? String.Empty; }
					catch { instance.Adress.Line2 = String.Empty; }
					try { instance.ZipCode = result.GetString( "zipcode" ) ?? String.Empty; }
					catch { instance.ZipCode = String.Empty; }
					try { instance.City = result.GetString( "city" ) ?? String.Empty; }
					catch { instance.City = String.Empty; }
					try { instance.Country = result.GetString( "country" ) ?? String.Empty; }
					catch { instance.Country = String.Empty; }
					try { instance.EMail = result.GetString( "email" ) ?? String.Empty; }
					catch { instance.EMail = String.Empty; }
					try { instance.Phone = result.GetString( "phone" ) ?? String.Empty; }
					catch { instance.Phone = String.Empty; }
					try { instance.Password = result.GetString( "password" ) ?? String.Empty; }
					catch { instance.Password = String.Empty; }
					// Timestamp becomes null when tstamp cannot be read as a date.
					try { instance.Timestamp = result.GetDateTime( "tstamp" ); }
					catch { instance.Timestamp = null; }
					// Flag columns are read as integers, and any value above zero counts as true.
					try { instance.Disabled = ( result.GetUInt16( "disabled" ) > 0 ); }
					catch { instance.Disabled = false; }
					try { instance.PasswordResetRequested = ( result.GetUInt16( "pw_reset_requested" ) > 0 ); }
					catch { instance.PasswordResetRequested = false; }
					try { instance.ServicePinRequired = ( result.GetUInt16( "service_pin_required" ) > 0 ); }
					catch { instance.ServicePinRequired = false; }
					try { instance.ServicePin = result.GetString( "service_pin" ) ?? String.Empty; }
					catch { instance.ServicePin = String.Empty; }
					try
					{
						instance.NumberFormatted = result.GetString( "number_formatted" );
					}
					catch
					{
						instance.NumberFormatted = String.Empty;
					}
					try { instance.NumberOffset = result.GetUInt32( "number_offset" ); }
					catch { instance.NumberOffset = 0; }
					try { instance.MayBuyOnCredit = ( result.GetUInt16( "may_buy_on_credit" ) > 0 ); }
					catch { instance.MayBuyOnCredit = false; }
					try { instance.Parent = result.GetUInt32( "parent" ); }
					catch { instance.Parent = 0; }
					try { instance.Discount = result.GetDecimal( "discount" ); }
					catch { instance.Discount = 0M; }
					// This fallback of 0 matches none of the interval conditions in the
					// WithPendingBills query.
					try { instance.BillingInterval = result.GetUInt32( "automatic_billing" ); }
					catch { instance.BillingInterval = 0; }
					try { instance.BillingValue = result.GetUInt32( "automatic_billing_day" ); }
					catch { instance.BillingValue = 1; }
					try { instance.Parent = result.GetUInt32( "parent" ); }
					catch { instance.Parent = 0; }
					try
					{
						instance.LocalReference = result.GetString( "local_reference" );
					}
					catch
					{
						// Assigns the field directly, which skips the setter's Deleted check.
						instance.localReference = String.Empty;
					}
					try { instance.GroupBillsByMonth = ( result.GetUInt16( "group_bills_by_month" ) > 0 ); }
					catch { instance.GroupBillsByMonth = false; }
					try { instance.GroupBillsByReference = ( result.GetUInt16( "group_bills_by_reference" ) > 0 ); }
					catch { instance.GroupBillsByReference = false; }
					// Tracking resumes only after every field is set. From here on, any setter
					// marks the object dirty.
					instance.TrackChanges = true;

					return instance;
				}
				catch( Exception ex )
				{
					// Errors outside the per-column guards are logged as a warning, and the method
					// returns null instead of throwing.
					Global.Error( null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", ex.Message );
				}

				return null;
			}
        }
        /// <summary>
        /// Lookup that uses the cache whenever the id is already present.
        /// </summary>
        public static Customer ById(uint id)
        {
			return ById( id, false );
        }


        public static Customer ById(uint id, bool forceReload)
        {

			// A cached id is returned without touching the database. Otherwise, or when
			// forceReload is set, the row is queried with soft-deleted rows excluded.
			// ParseFromResult then either builds a new object or refreshes the cached one in
			// place, so every holder of that object sees the reloaded values. The method returns
			// null when no connection is available, no live row matches, or the query fails.
			if(Cache.ContainsKey( id ) && !forceReload )
			{
				return Cache[id];
			}
			else
			{
				using( MySqlConnection connection = Manager.NewConnection )
				{
					if (null != connection)
					{

						using( MySqlCommand command = new MySqlCommand("SELECT * FROM `" + TableName + "` WHERE id = @id AND deleted = 0", connection) )
						{
							command.Parameters.AddWithValue("@id", id);
							Manager.DatabaseQuery(null, command);
							command.Prepare();
							try
							{
								using( MySqlDataReader result = command.ExecuteReader() )
								{
									// The loop returns on its first row, so it acts as a
									// single-row read.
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
					Manager.Release(connection);
				}
            }

			return null;
        }
        public static Customer ByNummer(string nummer)
        {
            // Always queries, with no cache shortcut. The parsed row still goes through
            // ParseFromResult, so it refreshes any cached object with the same id. The server
            // compares the string argument with the number column by its own type conversion. Only
            // the first matching live row is returned; the result is null on no match, no
            // connection or an error.
            using( MySqlConnection connection = Manager.NewConnection )
            {
				if (null != connection)
				{

					using( MySqlCommand command = new MySqlCommand("SELECT * FROM `" + TableName + "` WHERE number = @nummer AND deleted = 0", connection) )
					{
						command.Parameters.AddWithValue("@nummer", nummer);
						Manager.DatabaseQuery(null, command);
						command.Prepare();
						try
						{
							using( MySqlDataReader result = command.ExecuteReader() )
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
				Manager.Release(connection);
            }

            return null;
        }

        /// <summary>
        /// Returns parent Customer object
        /// </summary>
        public Customer ParentCustomer()
        {
			// Uses cached ancestors where they exist.
			return ParentCustomer( false );
        }

		/// <summary>
		/// Returns parent Customer object
		/// </summary>
		public Customer ParentCustomer( bool forceReload )
		{
			// Climbs Parent ids until one is 0 and returns that root. For example, customer 7
			// whose parent 3 has parent 0 returns customer 3, and a root returns itself. If any
			// ancestor is missing or deleted, ById yields null and so does this method. The loop
			// ends only at a 0 parent or a missing one, so the links must not form a cycle.
			Customer node = this;

			while(node.Parent != 0)
			{
				node = ById( node.Parent, forceReload );
				if( node == null )
					return null;
			}

			return node;
		}


		/// <summary>
		/// Returns direct children only; Siblings repeats this call for each node to reach deeper
		/// levels.
		/// </summary>
		public static RecordCollection<Customer> ByParent( ulong nummer )
		{
			return ByParent( nummer, false );
		}

		public static RecordCollection<Customer> ByParent( ulong nummer, bool forceReload )
		{
			// Collects the live rows whose parent column equals the given id, keyed by id. A row
			// already in the cache is returned as the cached object unless forceReload is set, in
			// which case ParseFromResult refreshes it. An empty collection comes back when there
			// are no children, no connection or a query failure, and errors are logged.
			RecordCollection<Customer> result = new RecordCollection<Customer>();

			using( MySqlConnection connection = Manager.NewConnection )
			{
				if( null != connection )
				{
					using( MySqlCommand command = new MySqlCommand( "SELECT * FROM `" + TableName + "` WHERE parent = @nummer AND deleted = 0", connection ) )
					{
						command.Parameters.AddWithValue( "@nummer", nummer );
						Manager.DatabaseQuery( null, command );
						command.Prepare();

						try
						{
							using( MySqlDataReader sqldr = command.ExecuteReader() )
							{
								while( sqldr.Read() )
								{
									if( !Cache.ContainsKey( sqldr.GetUInt32( "id" ) ) | forceReload )
									{
										result.Add( sqldr.GetUInt32( "id" ), ParseFromResult( sqldr ) );
									}
									else
									{
										result.Add( sqldr.GetUInt32( "id" ), Cache[sqldr.GetUInt32( "id" )] );
									}
								}
							}
						}
						catch( Exception ex )
						{
							Global.Error( null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", ex.Message );
						}
					}
				}
				Manager.Release( connection );
			}

			return result;
		}

		public RecordCollection<Customer> Siblings( bool forceReload )
		{
			// Returns the whole tree this customer belongs to, not only the customers that share
			// its parent. It starts at the root from ParentCustomer and walks downward depth first
			// with a stack, adding each node and pushing its children from ByParent. For example,
			// root 3 with children 7 and 9, and 12 under 9, gives 3, 7, 9 and 12, including the
			// caller itself. Each visited node costs one ByParent query, and the root must be
			// found because its Id is read directly.
			RecordCollection<Customer> result = new RecordCollection<Customer>();
			Customer parent = ParentCustomer( forceReload );

			Stack<Customer> q = new Stack<Customer>();
			q.Push( parent );

			while( q.Count > 0 )
			{
				parent = q.Pop();
				result.Add( parent.Id.Value, parent );
				foreach( KeyValuePair<uint, Customer> kund2 in ByParent( parent.Id.Value, forceReload ) )
				{
					q.Push( kund2.Value );
				}
			}

			return result;
		}

		public RecordCollection<Customer> Siblings()
		{
			return Siblings( false );
		}

		public void Save()
        {
            // Writes nothing unless a setter raised ChangesMade. The update sets the editable
            // columns and stamps tstamp with NOW(), so Sync sees the local row as newer than the
            // remote copy. It finds the row by OriginalId, which lets a changed Id rename the row.
            // NumberOffset and the creation date are not written.
            if(ChangesMade)
            {
                using( MySqlConnection connection = Manager.NewConnection )
				{
					if( null != connection )
					{
						using( MySqlCommand command = new MySqlCommand( "UPDATE `" + TableName + "` SET tstamp = NOW(), id = @id, local_reference = @local_reference, discount = @discount, automatic_billing = @automatic_billing, automatic_billing_day = @automatic_billing_day, number_formatted = @number_formatted, may_buy_on_credit = @maybuyoncredit, group_bills_by_month = @groupBillsByMonth, group_bills_by_reference = @groupBillsByReference, parent = @parent, number = @number, first_name = @first_name, last_name = @last_name, company_name = @company_name, title = @title, address_1 = @address_1, address_2 = @address_2, zipcode = @zipcode, city = @city, country = @country, email = @email, phone = @phone, password = @password, disabled = @disabled, service_pin = @service_pin, service_pin_required = @service_pin_required, tstamp = NOW(), pw_reset_requested = @pw_reset_requested WHERE id = @oid", connection ) )
						{
							command.Parameters.AddWithValue( "@id", Id );
							command.Parameters.AddWithValue( "@discount", Discount );
							command.Parameters.AddWithValue( "@automatic_billing", BillingInterval );
							command.Parameters.AddWithValue( "@automatic_billing_day", BillingValue );
							command.Parameters.AddWithValue( "@local_reference", LocalReference );
							command.Parameters.AddWithValue( "@number_formatted", numberFormatted );
							command.Parameters.AddWithValue( "@maybuyoncredit", mayBuyOnCredit ? 1 : 0 );
							command.Parameters.AddWithValue( "@groupBillsByMonth", groupBillsByMonth ? 1 : 0 );
							command.Parameters.AddWithValue( "@groupBillsByReference", groupBillsByReference ? 1 : 0 );
							command.Parameters.AddWithValue( "@parent", parent );
							command.Parameters.AddWithValue( "@number", number );
							command.Parameters.AddWithValue( "@first_name", firstName );
							command.Parameters.AddWithValue( "@last_name", lastName );
							command.Parameters.AddWithValue( "@company_name", companyName );
							command.Parameters.AddWithValue( "@title", title );
							command.Parameters.AddWithValue( "@address_1", Adress.Line1 );
							command.Parameters.AddWithValue( "@address_2", Adress.Line2 );
							command.Parameters.AddWithValue( "@zipcode", zipcode );
							command.Parameters.AddWithValue( "@city", city );
							command.Parameters.AddWithValue( "@country", country );
							command.Parameters.AddWithValue( "@email", eMail );
							command.Parameters.AddWithValue( "@phone", phone );
							command.Parameters.AddWithValue( "@password", password );
							command.Parameters.AddWithValue( "@disabled", disabled ? 1 : 0 );
							command.Parameters.AddWithValue( "@service_pin", servicePin );
							command.Parameters.AddWithValue( "@service_pin_required", servicePinRequired ? 1 : 0 );
							command.Parameters.AddWithValue( "@pw_reset_requested", passwordResetRequested ? 1 : 0 );
							command.Parameters.AddWithValue( "@oid", OriginalId );
							Manager.DatabaseQuery( this, command );
							command.Prepare();

							try
							{
								command.ExecuteNonQuery();
								// After a successful write, the cache entry moves from the old id
								// to the new one and OriginalId catches up, so the next Save
								// targets the renamed row. ChangesMade is cleared only here; a
								// failed write leaves the object dirty so it can be saved again
								// later.
								if( OriginalId != Id )
								{
									Cache.Remove( OriginalId.Value );
									Cache.Add( Id.Value, this );
									OriginalId = Id;
								}
								ChangesMade = false;
							}
							catch( Exception ex )
							{
								Global.Error( null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", ex.Message );
							}
						}
					}
					Manager.Release( connection );
				}
            }
        }

		public static List<CustomerWithBestellungen> WithPendingBills
		{
			get
			{
				RecordCollection<Customer> customers = new RecordCollection<Customer>();

				using( MySqlConnection connection = Manager.NewConnection )
				{
					if( null != connection )
					{
						// Selects customers whose billing schedule falls on today. Interval 1
						// matches on every call, 2 when the stored day equals today's DayOfWeek,
						// and 3 when it equals the day of month minus one. For example, on day 15
						// of a month a customer with interval 3 and stored day 14 is selected.
						// Cached objects are reused without reloading.
						using( MySqlCommand command = new MySqlCommand( "SELECT * FROM `" + TableName + "` WHERE automatic_billing = 1 OR (automatic_billing = 2 AND automatic_billing_day = @wtag) OR (automatic_billing = 3 AND automatic_billing_day = @tag)", connection ) )
						{
							command.Parameters.AddWithValue( "@wtag", DateTime.Now.DayOfWeek );
							command.Parameters.AddWithValue( "@tag", DateTime.Now.Day - 1 );
							Manager.DatabaseQuery( null, command );
							command.Prepare();

							try
							{
								using( MySqlDataReader sqldr = command.ExecuteReader() )
								{
									while( sqldr.Read() )
									{
										if( !Cache.ContainsKey( sqldr.GetUInt32( "id" ) ) )
										{
											customers.Add( sqldr.GetUInt32( "id" ), ParseFromResult( sqldr ) );
										}
										else
										{
											customers.Add( sqldr.GetUInt32( "id" ), Cache[sqldr.GetUInt32( "id" )] );
										}
									}
								}
							}
							catch( Exception ex )
							{
								Global.Error( null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", ex.Message );
							}
						}
					}
					Manager.Release( connection );
				}

				List<CustomerWithBestellungen> result = new List<CustomerWithBestellungen>();

				// Each candidate's OpenBills covers its whole tree, so only candidates with at
				// least one unpaid entry somewhere in that tree are kept. When two members of one
				// tree both match, each carries the same entries.
				foreach( KeyValuePair<uint, Customer> c in customers )
				{
					LargeRecordCollection<Bestellung> bestellungen = c.Value.OpenBills;

					if( bestellungen.Count > 0 )
					{
						result.Add( new CustomerWithBestellungen { Customer = c.Value, Bestellungen = bestellungen } );
					}
				}

				return result;
			}
		}

		public void Delete()
		{
			// Soft delete: the row stays in the table, flagged deleted and given a fresh tstamp so
			// that Sync carries the flag to the remote side. The ById, ByNummer, ByParent and All
			// queries filter such rows out afterward.
			using( MySqlConnection connection = Manager.NewConnection )
			{
				if( null != connection )
				{
					using( MySqlCommand command = new MySqlCommand( "UPDATE `" + TableName + "` SET tstamp = NOW(), deleted = 1 WHERE id = @oid", connection ) )
					{
						command.Parameters.AddWithValue( "@oid", OriginalId );
						Manager.DatabaseQuery( this, command );
						command.Prepare();

						try
						{
							command.ExecuteNonQuery();
							// Only after the update succeeds is the object dropped from the cache,
							// cleared by Dispose and marked Deleted, so any later property set
							// throws RecordDeletedException. A failed update is logged and leaves
							// the object as it was.
							if( Cache.ContainsKey( OriginalId.Value ) )
							{
								Cache.Remove( OriginalId.Value );
							}
							Dispose();
							Deleted = true;
						}
						catch( Exception ex )
						{
							Global.Error( null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", ex.Message );
						}
					}

				}
				Manager.Release( connection );
			}
		}

        /*
         *  Interface implementations
         */
		public void Dispose()
		{
			Dispose( true );
			// Stops the finalizer from running the cleanup a second time.
			GC.SuppressFinalize( this );
		}
		/// <summary>
		/// The body runs once, guarded by disposed. It clears the ids, the address and most text
		/// fields and turns tracking off, so later setters no longer raise ChangesMade and Save
		/// does nothing. Members that need Id, such as AllReferences, are not for use after
		/// disposal.
		/// </summary>
		protected virtual void Dispose( bool disposing )
		{
			if( !disposed )
			{
				if( disposing )
				{
				}

                OriginalId = Id = null;
				Adress = null;
				lastName = firstName = title = zipcode = city = country = eMail = phone = password = servicePin = null;
				disabled = servicePinRequired = false;
				Timestamp = null;
				TrackChanges = false;
				ChangesMade = false;
				disposed = true;
			}
		}

		/*
         *  Additional methods
         */
		public static RecordCollection<Customer> All()
		{
			return All( false );
		}

		public static RecordCollection<Customer> All( bool forceReload )
		{
			// Loads every live customer sorted by company name, last name and first name. Cached
			// objects are reused unless forceReload is set, as in ByParent. If there is no
			// connection or the read fails, the collection is empty or holds only the rows read so
			// far, and the error is logged.
			RecordCollection<Customer> result = new RecordCollection<Customer>();

			using( MySqlConnection connection = Manager.NewConnection )
			{
				if( null != connection )
				{
					using( MySqlCommand command = new MySqlCommand( "SELECT * FROM `" + TableName + "` WHERE deleted = 0 ORDER BY company_name, last_name, first_name", connection ) )
					{
						Manager.DatabaseQuery( null, command );
						try
						{
							using( MySqlDataReader sqldr = command.ExecuteReader() )
							{
								while( sqldr.Read() )
								{
									if( !Cache.ContainsKey( sqldr.GetUInt32( "id" ) ) | forceReload )
									{
										result.Add( sqldr.GetUInt32( "id" ), ParseFromResult( sqldr ) );
									}
									else
									{
										result.Add( sqldr.GetUInt32( "id" ), Cache[sqldr.GetUInt32( "id" )] );
									}
								}
							}
						}
						catch( Exception ex )
						{
							Global.Error( null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", ex.Message );
						}
					}
				}
				Manager.Release( connection );
			}

			return result;
		}

		public void Reload()
		{
			// Forces ById to re-read this id, which refreshes the cached object for it in place.
			// When this instance is the cached one, its fields change and pending edits are
			// dropped. The return value is ignored, so nothing changes here if the row is gone.
			if( OriginalId.HasValue )
			{
				ById( OriginalId.Value, true );
			}
		}

		/// <summary>
		/// Two-way sync of the customer table between the local and remote database. Returns at
		/// once if a sync is already running, sync is paused, or customer sync is disabled in the
		/// configuration. Any exception aborts the remaining steps and is logged, and the Syncing flags
		/// are reset afterwards in either case.
		/// </summary>
		public static void Sync()
		{
			// Returns before touching the flags when a sync is already running, Manager has paused
			// syncing, or the configuration disables user sync.
			if( Syncing || Manager.PauseSync ) return;
			if( !Configuration.Sync.syncUsers ) return;
            Manager.Syncing = Syncing = true;

			// A total of 0 marks the start before the row count is known.
			Global.ProgressForm.ProgressCallback( "Kundenstamm sync", 0, 0 );

			try
			{
				using( MySqlConnection connection = Manager.NewConnection )
				{
					// Each local row yields a condition matching its id with a later timestamp.
					// Run against the remote table, these conditions find remote rows that are
					// newer than their local copy.
					List<string> localChanged = new List<string>();

                    List<string> remoteChanged = new List<string>();

					// Ids are kept as strings so they can be joined straight into IN lists.
					List<string> localIds = new List<string>();
					List<string> remoteIds = new List<string>();

					using( MySqlCommand command = new MySqlCommand( "SELECT `id`, `tstamp` FROM `" + TableName + "`", connection ) )
					using( MySqlDataReader sqldr = command.ExecuteReader() )
					{
						while( sqldr.Read() )
						{
							// Timestamps are formatted to whole seconds. A row whose timestamp on
							// the other side lies in the same second is therefore not counted as
							// newer on either side.
							localChanged.Add( "(`id` = " + sqldr.GetUInt32( "id" ) + " AND `tstamp` > '" + sqldr.GetDateTime( "tstamp" ).ToString( "yyyy-MM-dd H:mm:ss" ) + "')" );
							localIds.Add( sqldr.GetUInt32( "id" ).ToString() );
                        }
						sqldr.Close();
					}

                    // A second connection to the remote database stays open through all four copy
                    // phases, each of which reads from one side and writes to the other.
                    using( MySqlConnection connectionRemote = RemoteDatabase.Manager.NewConnection )
					{
						using( MySqlCommand command = new MySqlCommand( "SELECT `id`, `tstamp` FROM `" + TableName + "`", connectionRemote ) )
						using( MySqlDataReader sqldrRemote = command.ExecuteReader() )
						{
							while( sqldrRemote.Read() )
							{
								// An unreadable remote timestamp counts as the earliest possible
								// value. Any readable local copy of that row is then newer, so it
								// is sent to the remote side.
								DateTime tstamp;
								try
								{
									tstamp = sqldrRemote.GetDateTime( "tstamp" );
								}
								catch
								{
									tstamp = DateTime.MinValue;
								}
								remoteChanged.Add( "(`id` = " + sqldrRemote.GetUInt32( "id" ) + " AND `tstamp` > '" + tstamp.ToString( "yyyy-MM-dd H:mm:ss" ) + "')" );
								remoteIds.Add( sqldrRemote.GetUInt32( "id" ).ToString() );
							}
							sqldrRemote.Close();
						}

						// Ids present on both sides are removed from both lists, leaving localIds
						// with local-only rows and remoteIds with remote-only rows. Each shared id
						// is listed twice in intersect, and its second Remove finds nothing to
						// remove.
						List<string> intersect = new List<string>();

						foreach( string k in remoteIds )
						{
							if( localIds.Contains( k ) )
								intersect.Add( k );
						}

						foreach( string k in localIds )
						{
							if( remoteIds.Contains( k ) )
								intersect.Add( k );
						}

						foreach( string k in intersect )
						{
							localIds.Remove( k );
							remoteIds.Remove( k );
						}

						// Despite the names, the push parts read from the remote table and write
						// into the local one. pushRemoteChanged selects remote rows newer than
						// their local copy, and pushRemoteNew selects remote-only rows; the pull
						// parts read locally and write remotely. Conditions for ids that exist on
						// one side only match nothing on the other, so those rows move only
						// through the IN lists. For example, local ids 1 and 2 with remote ids 2
						// and 3 give pushRemoteNew `id` IN (3) and pullRemoteNew `id` IN (1).
						string
						pushRemoteChanged = localChanged.Count > 0 ? string.Join( " OR ", localChanged ) : "",
						pullRemoteChanged = remoteChanged.Count > 0 ? string.Join( " OR ", remoteChanged ) : "",
						pushRemoteNew = remoteIds.Count > 0 ? "`id` IN (" + string.Join( ", ", remoteIds ) + ")" : "",
						pullRemoteNew = localIds.Count > 0 ? "`id` IN (" + string.Join( ", ", localIds ) + ")" : "";

						// The changed and new conditions for each side are joined with OR only
						// when both are non-empty, so an empty part never leaves a dangling OR. An
						// empty result skips the counting query for that side.
						string
						pushAll = pushRemoteChanged + ( ( ( pushRemoteChanged != "" ) && ( pushRemoteNew != "" ) ) ? " OR " : "" ) + pushRemoteNew,
						pullAll = pullRemoteChanged + ( ( ( pullRemoteChanged != "" ) && ( pullRemoteNew != "" ) ) ? " OR " : "" ) + pullRemoteNew;


						// The total counts the remote rows to copy in and the local rows to copy
						// out. rowsDone rises once per row handled, so the progress reaches the
						// total when every phase completes.
						uint rowsTotal = 0;

						if( pushAll != "" )
						{
							using( MySqlCommand command = new MySqlCommand( "SELECT COUNT(*) FROM `" + TableName + "` WHERE " + pushAll, connectionRemote ) )
							{
								Manager.DatabaseQuery( null, command );
								object count = command.ExecuteScalar();
								// COUNT(*) comes back boxed as a 64-bit integer, so it is unboxed
								// as Int64 before narrowing.
								rowsTotal += (uint)(Int64)count;
							}
						}

						if( pullAll != "" )
						{
							using( MySqlCommand command = new MySqlCommand( "SELECT COUNT(*) FROM `" + TableName + "` WHERE " + pullAll, connection ) )
							{
								Manager.DatabaseQuery( null, command );
								object count = command.ExecuteScalar();

								rowsTotal += (uint)(Int64)count;
							}
						}

						Global.ProgressForm.ProgressCallback( "Kundenstamm sync", rowsTotal, 0 );

						uint rowsDone = 0;

						// Phase one: remote rows newer than their local copy overwrite the local
						// row, including its tstamp and crdate. Afterwards both timestamps are
						// equal, so the row no longer qualifies on the next run.
						if( pushRemoteChanged != "" )
						{
							using( MySqlCommand command = new MySqlCommand( "SELECT * FROM `" + TableName + "` WHERE " + pushRemoteChanged, connectionRemote ) )
							{
								Manager.DatabaseQuery( null, command );
								using( MySqlDataReader sqldr = command.ExecuteReader() )
								{
									while( sqldr.Read() )
									{
										// Writes go through the other connection, which lets them
										// run while this reader is still open on its own
										// connection.
										using( MySqlCommand command2 = new MySqlCommand( "UPDATE `" + TableName + "` SET deleted = @deleted,"
											+ "discount = @discount, automatic_billing = @automatic_billing, "
											+ "automatic_billing_day = @automatic_billing_day, local_reference = @local_reference, number_formatted = @number_formatted, "
											+ "may_buy_on_credit = @may_buy_on_credit, group_bills_by_month = @groupBillsByMonth, group_bills_by_reference = @groupBillsByReference, parent = @parent, number_offset = @number_offset, crdate = @crdate, number = @number, "
											+ "first_name = @first_name, last_name = @last_name, company_name = @company_name, title = @title, address_1 = @address_1, "
											+ "address_2 = @address_2, zipcode = @zipcode, city = @city, country = @country, email = @email, phone = @phone, password = @password, disabled = @disabled, "
											+ "service_pin = @service_pin, service_pin_required = @service_pin_required, tstamp = @tstamp, pw_reset_requested = @pw_reset_requested WHERE id = @id", connection ) )
										{
											rowsDone++;
											Global.ProgressForm.ProgressCallback( "Kundenstamm sync", rowsTotal, rowsDone );

											command2.Parameters.AddWithValue( "@id", sqldr.GetUInt32( "id" ) );
											command2.Parameters.AddWithValue( "@tstamp", sqldr.GetDateTime( "tstamp" ) );
											try
											{
												command2.Parameters.AddWithValue( "@crdate", sqldr.GetDateTime( "crdate" ) );
											}
											catch
											{
												command2.Parameters.AddWithValue( "@tstamp", sqldr.GetDateTime( "crdate" ) );
											}
											// The deleted flag is copied as well, so a soft delete
											// on either side reaches the other.
											command2.Parameters.AddWithValue( "@deleted", sqldr.GetUInt16( "deleted" ) );
											command2.Parameters.AddWithValue( "@discount", sqldr.GetDecimal( "discount" ) );
											command2.Parameters.AddWithValue( "@automatic_billing", sqldr.GetUInt32( "automatic_billing" ) );
											command2.Parameters.AddWithValue( "@automatic_billing_day", sqldr.GetUInt32( "automatic_billing_day" ) );
											command2.Parameters.AddWithValue( "@local_reference", sqldr.GetString( "local_reference" ) );
											command2.Parameters.AddWithValue( "@number_formatted", sqldr.GetString( "number_formatted" ) );
											command2.Parameters.AddWithValue( "@may_buy_on_credit", sqldr.GetUInt16( "may_buy_on_credit" ) );
											command2.Parameters.AddWithValue( "@groupBillsByMonth", sqldr.GetUInt16( "group_bills_by_month" ) );
											command2.Parameters.AddWithValue( "@groupBillsByReference", sqldr.GetUInt16( "group_bills_by_reference" ) );
											command2.Parameters.AddWithValue( "@parent", sqldr.GetUInt32( "parent" ) );
											command2.Parameters.AddWithValue( "@number_offset", sqldr.GetUInt64( "number_offset" ) );
											command2.Parameters.AddWithValue( "@number", sqldr.GetUInt32( "number" ) );
											command2.Parameters.AddWithValue( "@first_name", sqldr.GetString( "first_name" ) );
											command2.Parameters.AddWithValue( "@last_name", sqldr.GetString( "last_name" ) );
											command2.Parameters.AddWithValue( "@company_name", sqldr.GetString( "company_name" ) );
											command2.Parameters.AddWithValue( "@title", sqldr.GetString( "title" ) );
											command2.Parameters.AddWithValue( "@address_1", sqldr.GetString( "address_1" ) );
											command2.Parameters.AddWithValue( "@address_2", sqldr.GetString( "address_2" ) );
											command2.Parameters.AddWithValue( "@zipcode", sqldr.GetString( "zipcode" ) );
											command2.Parameters.AddWithValue( "@city", sqldr.GetString( "city" ) );
											command2.Parameters.AddWithValue( "@country", sqldr.GetString( "country" ) );
											command2.Parameters.AddWithValue( "@email", sqldr.GetString( "email" ) );
											command2.Parameters.AddWithValue( "@phone", sqldr.GetString( "phone" ) );
											command2.Parameters.AddWithValue( "@password", sqldr.GetString( "password" ) );
											command2.Parameters.AddWithValue( "@disabled", sqldr.GetByte( "disabled" ) );
											command2.Parameters.AddWithValue( "@service_pin", sqldr.GetString( "service_pin" ) );
											command2.Parameters.AddWithValue( "@service_pin_required", sqldr.GetByte( "service_pin_required" ) );
											command2.Parameters.AddWithValue( "@pw_reset_requested", sqldr.GetByte( "pw_reset_requested" ) );
											Manager.DatabaseQuery( null, command2 );
											command2.Prepare();
											command2.ExecuteNonQuery();
										}
									}
									sqldr.Close();
								}
							}
						}

						// Phase two: remote-only rows are inserted locally under their remote id,
						// so both sides keep the same id for the row.
						if( pushRemoteNew != "" )
						{
							using( MySqlCommand command = new MySqlCommand( "SELECT * FROM `" + TableName + "` WHERE " + pushRemoteNew, connectionRemote ) )
							{
								Manager.DatabaseQuery( null, command );
								using( MySqlDataReader sqldr = command.ExecuteReader() )
								{
									while( sqldr.Read() )
									{
										using( MySqlCommand command2 = new MySqlCommand( "INSERT INTO `" + TableName + "` SET deleted = @deleted,"
											+ "discount = @discount, automatic_billing = @automatic_billing, "
											+ "automatic_billing_day = @automatic_billing_day, local_reference = @local_reference, number_formatted = @number_formatted, "
											+ "may_buy_on_credit = @may_buy_on_credit, group_bills_by_month = @groupBillsByMonth, group_bills_by_reference = @groupBillsByReference, parent = @parent, number_offset = @number_offset, crdate = @crdate, number = @number, "
											+ "first_name = @first_name, last_name = @last_name, company_name = @company_name, title = @title, address_1 = @address_1, "
											+ "address_2 = @address_2, zipcode = @zipcode, city = @city, country = @country, email = @email, phone = @phone, password = @password, disabled = @disabled, "
											+ "service_pin = @service_pin, service_pin_required = @service_pin_required, tstamp = @tstamp, pw_reset_requested = @pw_reset_requested, id = @id", connection ) )
										{
											rowsDone++;
											Global.ProgressForm.ProgressCallback( "Kundenstamm sync", rowsTotal, rowsDone );

											command2.Parameters.AddWithValue( "@id", sqldr.GetUInt32( "id" ) );
											// An unreadable tstamp or crdate is stored as the
											// earliest date, so the insert still proceeds.
											DateTime tstamp;
											try
											{
												tstamp = sqldr.GetDateTime( "tstamp" );
											}
											catch
											{
												tstamp = DateTime.MinValue;
											}
											command2.Parameters.AddWithValue( "@tstamp", tstamp );
											try
											{
												command2.Parameters.AddWithValue( "@crdate", sqldr.GetDateTime( "crdate" ) );
											}
											catch
											{
												command2.Parameters.AddWithValue( "@crdate", DateTime.MinValue );
											}
											command2.Parameters.AddWithValue( "@deleted", sqldr.GetUInt16( "deleted" ) );
											command2.Parameters.AddWithValue( "@discount", sqldr.GetDecimal( "discount" ) );
											command2.Parameters.AddWithValue( "@automatic_billing", sqldr.GetUInt32( "automatic_billing" ) );
											command2.Parameters.AddWithValue( "@automatic_billing_day", sqldr.GetUInt32( "automatic_billing_day" ) );
											command2.Parameters.AddWithValue( "@local_reference", sqldr.GetString( "local_reference" ) );
											command2.Parameters.AddWithValue( "@number_formatted", sqldr.GetString( "number_formatted" ) );
											command2.Parameters.AddWithValue( "@may_buy_on_credit", sqldr.GetUInt16( "may_buy_on_credit" ) );
											command2.Parameters.AddWithValue( "@groupBillsByMonth", sqldr.GetUInt16( "group_bills_by_month" ) );
											command2.Parameters.AddWithValue( "@groupBillsByReference", sqldr.GetUInt16( "group_bills_by_reference" ) );
											command2.Parameters.AddWithValue( "@parent", sqldr.GetUInt32( "parent" ) );
											command2.Parameters.AddWithValue( "@number_offset", sqldr.GetUInt64( "number_offset" ) );
											command2.Parameters.AddWithValue( "@number", sqldr.GetUInt32( "number" ) );
											command2.Parameters.AddWithValue( "@first_name", sqldr.GetString( "first_name" ) );
											command2.Parameters.AddWithValue( "@last_name", sqldr.GetString( "last_name" ) );
											command2.Parameters.AddWithValue( "@company_name", sqldr.GetString( "company_name" ) );
											command2.Parameters.AddWithValue( "@title", sqldr.GetString( "title" ) );
											command2.Parameters.AddWithValue( "@address_1", sqldr.GetString( "address_1" ) );
											command2.Parameters.AddWithValue( "@address_2", sqldr.GetString( "address_2" ) );
											command2.Parameters.AddWithValue( "@zipcode", sqldr.GetString( "zipcode" ) );
											command2.Parameters.AddWithValue( "@city", sqldr.GetString( "city" ) );
											command2.Parameters.AddWithValue( "@country", sqldr.GetString( "country" ) );
											command2.Parameters.AddWithValue( "@email", sqldr.GetString( "email" ) );
											command2.Parameters.AddWithValue( "@phone", sqldr.GetString( "phone" ) );
											command2.Parameters.AddWithValue( "@password", sqldr.GetString( "password" ) );
											command2.Parameters.AddWithValue( "@disabled", sqldr.GetByte( "disabled" ) );
											command2.Parameters.AddWithValue( "@service_pin", sqldr.GetString( "service_pin" ) );
											command2.Parameters.AddWithValue( "@service_pin_required", sqldr.GetByte( "service_pin_required" ) );
											command2.Parameters.AddWithValue( "@pw_reset_requested", sqldr.GetByte( "pw_reset_requested" ) );
											Manager.DatabaseQuery( null, command2 );
											command2.Prepare();
											command2.ExecuteNonQuery();
										}
									}
									sqldr.Close();
								}
							}
						}

						// Phase three mirrors phase one in the other direction: local rows newer
						// than their remote copy overwrite the remote row through the remote
						// connection.
						if( pullRemoteChanged != "" )
						{
							using( MySqlCommand command = new MySqlCommand( "SELECT * FROM `" + TableName + "` WHERE " + pullRemoteChanged, connection ) )
							{
								Manager.DatabaseQuery( null, command );
								using( MySqlDataReader sqldr = command.ExecuteReader() )
								{
									while( sqldr.Read() )
									{
										using( MySqlCommand command2 = new MySqlCommand( "UPDATE `" + TableName + "` SET deleted = @deleted,"
											+ "discount = @discount, automatic_billing = @automatic_billing, "
											+ "automatic_billing_day = @automatic_billing_day, local_reference = @local_reference, number_formatted = @number_formatted, "
											+ "may_buy_on_credit = @may_buy_on_credit, group_bills_by_month = @groupBillsByMonth, group_bills_by_reference = @groupBillsByReference, parent = @parent, number_offset = @number_offset, crdate = @crdate, number = @number, "
											+ "first_name = @first_name, last_name = @last_name, company_name = @company_name, title = @title, address_1 = @address_1, "
											+ "address_2 = @address_2, zipcode = @zipcode, city = @city, country = @country, email = @email, phone = @phone, password = @password, disabled = @disabled, "
											+ "service_pin = @service_pin, service_pin_required = @service_pin_required, tstamp = @tstamp, pw_reset_requested = @pw_reset_requested WHERE id = @id", connectionRemote ) )
										{
											rowsDone++;
											Global.ProgressForm.ProgressCallback( "Kundenstamm sync", rowsTotal, rowsDone );

											command2.Parameters.AddWithValue( "@id", sqldr.GetUInt32( "id" ) );
											command2.Parameters.AddWithValue( "@tstamp", sqldr.GetDateTime( "tstamp" ) );
											try
											{
												command2.Parameters.AddWithValue( "@crdate", sqldr.GetDateTime( "crdate" ) );
											}
											catch
											{
												command2.Parameters.AddWithValue( "@tstamp", sqldr.GetDateTime( "crdate" ) );
											}
											command2.Parameters.AddWithValue( "@deleted", sqldr.GetUInt16( "deleted" ) );
											command2.Parameters.AddWithValue( "@discount", sqldr.GetDecimal( "discount" ) );
											command2.Parameters.AddWithValue( "@automatic_billing", sqldr.GetUInt32( "automatic_billing" ) );
											command2.Parameters.AddWithValue( "@automatic_billing_day", sqldr.GetUInt32( "automatic_billing_day" ) );
											command2.Parameters.AddWithValue( "@local_reference", sqldr.GetString( "local_reference" ) );
											command2.Parameters.AddWithValue( "@number_formatted", sqldr.GetString( "number_formatted" ) );
											command2.Parameters.AddWithValue( "@may_buy_on_credit", sqldr.GetUInt16( "may_buy_on_credit" ) );
											command2.Parameters.AddWithValue( "@groupBillsByMonth", sqldr.GetUInt16( "group_bills_by_month" ) );
											command2.Parameters.AddWithValue( "@groupBillsByReference", sqldr.GetUInt16( "group_bills_by_reference" ) );
											command2.Parameters.AddWithValue( "@parent", sqldr.GetUInt32( "parent" ) );
											command2.Parameters.AddWithValue( "@number_offset", sqldr.GetUInt64( "number_offset" ) );
											command2.Parameters.AddWithValue( "@number", sqldr.GetUInt32( "number" ) );
											command2.Parameters.AddWithValue( "@first_name", sqldr.GetString( "first_name" ) );
											command2.Parameters.AddWithValue( "@last_name", sqldr.GetString( "last_name" ) );
											command2.Parameters.AddWithValue( "@company_name", sqldr.GetString( "company_name" ) );
											command2.Parameters.AddWithValue( "@title", sqldr.GetString( "title" ) );
											command2.Parameters.AddWithValue( "@address_1", sqldr.GetString( "address_1" ) );
											command2.Parameters.AddWithValue( "@address_2", sqldr.GetString( "address_2" ) );
											command2.Parameters.AddWithValue( "@zipcode", sqldr.GetString( "zipcode" ) );
											command2.Parameters.AddWithValue( "@city", sqldr.GetString( "city" ) );
											command2.Parameters.AddWithValue( "@country", sqldr.GetString( "country" ) );
											command2.Parameters.AddWithValue( "@email", sqldr.GetString( "email" ) );
											command2.Parameters.AddWithValue( "@phone", sqldr.GetString( "phone" ) );
											command2.Parameters.AddWithValue( "@password", sqldr.GetString( "password" ) );
											command2.Parameters.AddWithValue( "@disabled", sqldr.GetByte( "disabled" ) );
											command2.Parameters.AddWithValue( "@service_pin", sqldr.GetString( "service_pin" ) );
											command2.Parameters.AddWithValue( "@service_pin_required", sqldr.GetByte( "service_pin_required" ) );
											command2.Parameters.AddWithValue( "@pw_reset_requested", sqldr.GetByte( "pw_reset_requested" ) );
											Manager.DatabaseQuery( null, command2 );
											command2.Prepare();
											command2.ExecuteNonQuery();
										}
									}
									sqldr.Close();
								}
							}
						}

						// Phase four: local-only rows are inserted remotely under their local id.
						if( pullRemoteNew != "" )
						{
							using( MySqlCommand command = new MySqlCommand( "SELECT * FROM `" + TableName + "` WHERE " + pullRemoteNew, connection ) )
							{
								Manager.DatabaseQuery( null, command );
								using( MySqlDataReader sqldr = command.ExecuteReader() )
								{
									while( sqldr.Read() )
									{
										using( MySqlCommand command2 = new MySqlCommand( "INSERT INTO `" + TableName + "` SET deleted = @deleted,"
											+ "discount = @discount, automatic_billing = @automatic_billing, "
											+ "automatic_billing_day = @automatic_billing_day, local_reference = @local_reference, number_formatted = @number_formatted, "
											+ "may_buy_on_credit = @may_buy_on_credit, group_bills_by_month = @groupBillsByMonth, group_bills_by_reference = @groupBillsByReference, parent = @parent, number_offset = @number_offset, crdate = @crdate, number = @number, "
											+ "first_name = @first_name, last_name = @last_name, company_name = @company_name, title = @title, address_1 = @address_1, "
											+ "address_2 = @address_2, zipcode = @zipcode, city = @city, country = @country, email = @email, phone = @phone, password = @password, disabled = @disabled, "
											+ "service_pin = @service_pin, service_pin_required = @service_pin_required, tstamp = @tstamp, pw_reset_requested = @pw_reset_requested, id = @id", connectionRemote ) )
										{
											rowsDone++;
											Global.ProgressForm.ProgressCallback( "Kundenstamm sync", rowsTotal, rowsDone );

											command2.Parameters.AddWithValue( "@id", sqldr.GetUInt32( "id" ) );
											command2.Parameters.AddWithValue( "@tstamp", sqldr.GetDateTime( "tstamp" ) );
											try
											{
												command2.Parameters.AddWithValue( "@crdate", sqldr.GetDateTime( "crdate" ) );
											}
											catch
											{
												command2.Parameters.AddWithValue( "@tstamp", sqldr.GetDateTime( "crdate" ) );
											}
											command2.Parameters.AddWithValue( "@deleted", sqldr.GetUInt16( "deleted" ) );
											command2.Parameters.AddWithValue( "@discount", sqldr.GetDecimal( "discount" ) );
											command2.Parameters.AddWithValue( "@automatic_billing", sqldr.GetUInt32( "automatic_billing" ) );
											command2.Parameters.AddWithValue( "@automatic_billing_day", sqldr.GetUInt32( "automatic_billing_day" ) );
											command2.Parameters.AddWithValue( "@local_reference", sqldr.GetString( "local_reference" ) );
											command2.Parameters.AddWithValue( "@number_formatted", sqldr.GetString( "number_formatted" ) );
											command2.Parameters.AddWithValue( "@may_buy_on_credit", sqldr.GetUInt16( "may_buy_on_credit" ) );
											command2.Parameters.AddWithValue( "@groupBillsByMonth", sqldr.GetUInt16( "group_bills_by_month" ) );
											command2.Parameters.AddWithValue( "@groupBillsByReference", sqldr.GetUInt16( "group_bills_by_reference" ) );
											command2.Parameters.AddWithValue( "@parent", sqldr.GetUInt32( "parent" ) );
											command2.Parameters.AddWithValue( "@number_offset", sqldr.GetUInt64( "number_offset" ) );
											command2.Parameters.AddWithValue( "@number", sqldr.GetUInt32( "number" ) );
											command2.Parameters.AddWithValue( "@first_name", sqldr.GetString( "first_name" ) );
											command2.Parameters.AddWithValue( "@last_name", sqldr.GetString( "last_name" ) );
											command2.Parameters.AddWithValue( "@company_name", sqldr.GetString( "company_name" ) );
											command2.Parameters.AddWithValue( "@title", sqldr.GetString( "title" ) );
											command2.Parameters.AddWithValue( "@address_1", sqldr.GetString( "address_1" ) );
											command2.Parameters.AddWithValue( "@address_2", sqldr.GetString( "address_2" ) );
											command2.Parameters.AddWithValue( "@zipcode", sqldr.GetString( "zipcode" ) );
											command2.Parameters.AddWithValue( "@city", sqldr.GetString( "city" ) );
											command2.Parameters.AddWithValue( "@country", sqldr.GetString( "country" ) );
											command2.Parameters.AddWithValue( "@email", sqldr.GetString( "email" ) );
											command2.Parameters.AddWithValue( "@phone", sqldr.GetString( "phone" ) );
											command2.Parameters.AddWithValue( "@password", sqldr.GetString( "password" ) );
											command2.Parameters.AddWithValue( "@disabled", sqldr.GetByte( "disabled" ) );
											command2.Parameters.AddWithValue( "@service_pin", sqldr.GetString( "service_pin" ) );
											command2.Parameters.AddWithValue( "@service_pin_required", sqldr.GetByte( "service_pin_required" ) );
											command2.Parameters.AddWithValue( "@pw_reset_requested", sqldr.GetByte( "pw_reset_requested" ) );
											Manager.DatabaseQuery( null, command2 );
											command2.Prepare();
											command2.ExecuteNonQuery();
										}
									}
									sqldr.Close();
								}
							}
						}
					}
				}
			}
			catch( Exception ex )
			{
				// A failure aborts the remaining phases, rows copied before it stay written, and
				// the exception is logged rather than rethrown. Sync never touches Cache, so
				// cached Customer objects keep their old values until they are reloaded.
				Valnezo.Log.Manager.Add( "Customer.Sync", "Beim Synchronisieren der Kunden trat ein Fehler auf", ex, Valnezo.Log.Type.Error );
			}

			// Reached after success and after a caught exception alike, so the next Sync call can
			// run.
			Manager.Syncing = Syncing = false;
		}

		public static uint NextCustomerNumber
		{
			get
			{
                // Takes the highest number in the table, deleted rows included because the query
                // has no filter, raises it to at least the terminal offset and adds one. With
                // offset 10000, a maximum of 10042 gives 10043, and a maximum of 500 or an empty
                // table gives 10001. Any failure is rethrown as a plain Exception that carries the
                // caught exception's message.
                uint result = 0;

				try
				{
					using( MySqlConnection connection = Manager.NewConnection )
					{
						using( MySqlCommand command = new MySqlCommand( "SELECT MAX(`number`) FROM `" + TableName + "`", connection ) )
						{
							command.Prepare();
							object max = command.ExecuteScalar();

							result = max is DBNull ? Configuration.Terminal.customerNumberOffset : Math.Max( (uint)max, Configuration.Terminal.customerNumberOffset );
							result++;
						}
						Manager.Release( connection );
					}
				}
				catch( Exception ex )
				{
					throw new Exception( "Konnte keine Verbindung zum lokalen Datenbankserver herstellen:\r\n\\n" + ex.Message );
				}

				return result;
			}
		}

		public static Customer Create( string Title, string FirstName, string LastName, string CompanyName, string Adress1, string Adress2, string Country, string Zip, string City, string Phone, string Email, bool Disabled, bool MayBuyOnCredit, uint Parent, decimal Discount, int BillingInterval, int BillingValue, string LocalReference, bool GroupBillsByMonth, bool GroupBillsByReference )
		{
			// Repeats the insert until it succeeds or the user chooses Cancel in the error dialog.
			// Each attempt computes a fresh number, which serves as both the id and the customer
			// number. The method returns the loaded customer, or null after a cancel.
			bool completed = false;
			bool cancelled = false;

			Customer result = null;

			do
			{
				try
				{
					using( MySqlConnection connection = Manager.NewConnection )
                    {
						if( null != connection )
						{
							uint number = NextCustomerNumber;

							// New rows get a fixed literal password, an empty service pin that is
							// not required, and pw_reset_requested set to 1. number_offset and
							// number_formatted come from NumberGenerator, and tstamp and crdate
							// come from the server clock.
							using( MySqlCommand command = new MySqlCommand( "INSERT INTO `" + TableName + "` SET `tstamp` = NOW(), `crdate` = NOW(), `id` = @id, local_reference = @local_reference, discount = @discount, automatic_billing = @automatic_billing, automatic_billing_day = @automatic_billing_day, may_buy_on_credit = @maybuyoncredit, group_bills_by_month = @groupBillsByMonth, group_bills_by_reference = @groupBillsByReference, parent = @parent, `number` = @number, `first_name` = @first_name, `last_name` = @last_name, `company_name` = @company_name, `title` = @title, `address_1` = @address_1, `address_2` = @address_2, `zipcode` = @zipcode, `city` = @city, `country` = @country, `email` = @email, `phone` = @phone, `password` = '$$$', `disabled` = @disabled, `service_pin` = '', `service_pin_required` = 0, `pw_reset_requested` = 1,`number_formatted`=@number_formatted,`number_offset`=@number_offset", connection ) )
							{
								command.Parameters.AddWithValue( "@id", number );
								NumberGenerator.NumberScheme scheme = NumberGenerator.GenerateNewCustomer();
								command.Parameters.AddWithValue( "@number_offset", scheme.Offset );
								command.Parameters.AddWithValue( "@number_formatted", scheme.Formatted );
								command.Parameters.AddWithValue( "@local_reference", LocalReference );
								command.Parameters.AddWithValue( "@discount", Discount );
								command.Parameters.AddWithValue( "@automatic_billing", BillingInterval );
								// A negative billing value is stored as 0; for example, -5 becomes
								// 0.
								command.Parameters.AddWithValue( "@automatic_billing_day", Math.Max( 0, BillingValue ) );
								command.Parameters.AddWithValue( "@maybuyoncredit", MayBuyOnCredit ? 1 : 0 );
								command.Parameters.AddWithValue( "@groupBillsByMonth", GroupBillsByMonth ? 1 : 0 );
								command.Parameters.AddWithValue( "@groupBillsByReference", GroupBillsByReference ? 1 : 0 );
								command.Parameters.AddWithValue( "@parent", Parent );
								command.Parameters.AddWithValue( "@number", number );
								command.Parameters.AddWithValue( "@first_name", FirstName );
								command.Parameters.AddWithValue( "@last_name", LastName );
								command.Parameters.AddWithValue( "@company_name", CompanyName );
								command.Parameters.AddWithValue( "@title", Title );
								command.Parameters.AddWithValue( "@address_1", Adress1 );
								command.Parameters.AddWithValue( "@address_2", Adress2 );
								command.Parameters.AddWithValue( "@zipcode", Zip );
								command.Parameters.AddWithValue( "@city", City );
								command.Parameters.AddWithValue( "@country", Country );
								command.Parameters.AddWithValue( "@email", Email );
								command.Parameters.AddWithValue( "@phone", Phone );
								command.Parameters.AddWithValue( "@disabled", Disabled ? 1 : 0 );

								command.Prepare();
								Manager.DatabaseQuery( null, command );
								command.ExecuteNonQuery();

								// The attempt is marked complete before the reload, so a null from
								// ById still ends the loop and is returned.
								completed = true;

								result = ById( number );
							}

						}
						Manager.Release( connection );
						// With no connection the insert is skipped, and this throw sends the
						// attempt to the retry dialog.
						if( null == connection ) throw new InvalidOperationException( "Keine Verbindung zur lokalen Datenbank." );
                    }
				}
				catch( Exception ex )
				{
					// With no current form, the dialog has no owner and shows the exception
					// message. When a current form exists, the dialog is owned by it and leaves
					// the message out. Cancel ends the loop, and Retry starts another attempt.
					cancelled = ( Global.CurrentForm == null )
						? ( MessageBox.Show( "Fehler beim anlegen des Nutzers.\n\n" + ex.Message + "\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation ) == DialogResult.Cancel )
						: ( MessageBox.Show( Global.CurrentForm, "Fehler beim anlegen des Nutzers.\n\nErneut versuchen?", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation ) == DialogResult.Cancel );
				}
			} while( !completed && !cancelled );

			return result;
		}

		public bool TrySyncOnline()
		{
			return true;
		}

		public override string ToString()
		{
			// Uses the company name when it is not blank, otherwise last name, a comma and first
			// name, followed by the formatted number in brackets. For example, a blank company,
			// last name L, first name F and formatted number N give "L, F [N]".
			return ( String.IsNullOrWhiteSpace( CompanyName ) ? LastName + ", " + FirstName : CompanyName ) + " [" + NumberFormatted + "]";
		}

		/// <summary>
		/// Keeps the two address lines of one customer and routes their change checks through that
		/// customer. A set throws when the owner is Deleted, and it raises the owner's ChangesMade
		/// while the owner's TrackChanges is on.
		/// </summary>
		public class AdressLineCollection
		{
            /// <summary>
            /// The owning customer, set once by the constructor; Deleted, TrackChanges and
            /// ChangesMade are read and written on it.
            /// </summary>
            private Customer parent;
			private string line1;
			private string line2;
			public string Line1
			{
				get
				{
					return line1;
				}
				set
				{
					if( parent.Deleted )
					{
						throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
					}
					line1 = value;
					if( parent.TrackChanges )
					{
						parent.ChangesMade = true;
					}
				}
			}
			public string Line2
			{
				get
				{
					return line2;
				}
				set
				{
					if( parent.Deleted )
					{
						throw new RecordDeletedException( "The record, which should be changed is already marked as deleted." );
					}
					line2 = value;
					if( parent.TrackChanges )
					{
						parent.ChangesMade = true;
					}
				}
			}

			public AdressLineCollection( Customer parent )
			{
				this.parent = parent;
			}
		}

		/// <summary>
		/// Pairs a customer selected by WithPendingBills with the non-empty unpaid collection found
		/// for its tree.
		/// </summary>
		public class CustomerWithBestellungen
		{
			public Customer Customer { get; set; }
			public LargeRecordCollection<Bestellung> Bestellungen { get; set; }
		}
	}
}
