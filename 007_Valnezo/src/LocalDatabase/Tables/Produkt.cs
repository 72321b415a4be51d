/*
 * Maps rows of the local `products` table to Produkt objects and keeps them in a static cache
 * keyed by id. Each loader (ById, ByNummer, All, AllActive) therefore hands back the same instance
 * for the same id, refreshed in place by ParseFromResult. Editable table properties reject writes
 * once the record is marked deleted, and flag ChangesMade while tracking is on. Save writes
 * flagged changes with an UPDATE keyed by the id the row had when loaded, and Delete removes the
 * row, evicts it from the cache and resets the object. Sync copies the remote products table,
 * joined with this terminal's custom prices, into the local table. It updates rows with a newer
 * remote timestamp, inserts rows missing locally, deletes local rows whose id is not among the
 * company's remote products, and returns at once while a run is flagged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Drawing;

namespace Valnezo.LocalDatabase.Tables
{
  /// <summary>
  /// Diese Table enthält alle Produkttypen.
  /// </summary>
  public class Produkt : DatabaseTable, IDisposable, IRecord
  {
    /// <summary>
    /// Der Name der Datenbanktabelle.
    /// </summary>
    public const string TableName = "products";
    /// <summary>
    /// Zwischenspeicher der bereits geladenen Produkte.
    /// </summary>
    protected static Dictionary<uint, Produkt> Cache = new Dictionary<uint, Produkt>();
    /// <summary>
    /// Zeigt an, ob eine Synchronisation bereits läuft.
    /// </summary>
    public static bool Syncing = false;



    /// <summary>
    /// Erstellt ein leeres Produkt.
    /// </summary>
    protected Produkt() {
      // Tracking starts off so the setter calls that ParseFromResult makes while filling a new
      // instance do not count as user changes; ParseFromResult turns tracking on once all columns
      // are read.
      TrackChanges = false;
    }

    /// <summary>
    /// Gibt die Ressourcen beim Finalisieren frei.
    /// </summary>
    ~Produkt()
    {
      // The finalizer takes the same reset path as Dispose(); the disposed flag keeps the reset
      // from running twice, and Dispose() suppresses finalization after a normal dispose anyway.
      Dispose(false);
    }

    /// <summary>
    /// Gibt an, ob dieses Produkt bereits freigegeben wurde.
    /// </summary>
    private bool disposed = false;



    #region Properties
    #region Table fields
    /// <summary>
    /// ParseFromResult falls back to the id padded to four digits when this column cannot be read,
    /// so a loaded record normally holds a non-empty number.
    /// </summary>
    private String number = null;
    /// <summary>
    /// Enthält die Nummer dieses Artikels.
    /// </summary>
    public String Number
    {
      get
      {
        return number;
      }
      set
      {
        // Every table-field setter follows this pattern: a write to a record whose Deleted flag is
        // set throws RecordDeletedException, and while TrackChanges is on, a write marks the
        // record as changed so Save will issue its UPDATE. Assigning the same value again still
        // counts as a change, because no comparison is made.
        if (Deleted) throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
        number = value;
        if (TrackChanges) ChangesMade = true;
      }
    }

    /// <summary>
    /// Loads as an empty string when the column read fails; Dispose sets it back to null.
    /// </summary>
    private String name = null;
    /// <summary>
    /// Enthält den Namen das Produkts.
    /// </summary>
    public String Name
    {
      get
      {
        return name;
      }
      set
      {
        if (Deleted) throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
        name = value;
        if (TrackChanges) ChangesMade = true;
      }
    }

    private String description = null;
    /// <summary>
    /// Enthält die Beschribung des Produkts.
    /// </summary>
    public String Description
    {
      get
      {
        return description;
      }
      set
      {
        if (Deleted) throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
        description = value;
        if (TrackChanges) ChangesMade = true;
      }
    }

    private decimal uvp = 0;
    /// <summary>
    /// Enthält den UVP (unverbindliche Verkaufspreis).
    /// </summary>
    public decimal UVP
    {
      get
      {
        return uvp;
      }
      set
      {
        if (Deleted) throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
        uvp = value;
        if (TrackChanges) ChangesMade = true;
      }
    }

    /// <summary>
    /// After a Sync the stored price is the terminal price from custom_prices, or the product's uvp
    /// when that price cannot be read, so for such products UVP and Price hold the same value.
    /// </summary>
    private decimal price = 0;
    /// <summary>
    /// Enthält den Preis, der an der Station bezahlt wird.
    /// </summary>
    public decimal Price
    {
      get
      {
        return price;
      }
      set
      {
        if (Deleted) throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
        price = value;
        if (TrackChanges) ChangesMade = true;
      }
    }

    /// <summary>
    /// Loading reads this value as a 16-bit unsigned number and uses 0 when the read fails; Sync
    /// also copies weight as a 16-bit value.
    /// </summary>
    private uint weight = 0;
    /// <summary>
    /// Enthält das Gewicht des Produkts.
    /// </summary>
    public uint Weight
    {
      get
      {
        return weight;
      }
      set
      {
        if (Deleted) throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
        weight = value;
        if (TrackChanges) ChangesMade = true;
      }
    }

    /// <summary>
    /// Holds a Bitmap copied from the stored bytes, so it does not depend on the MemoryStream used
    /// while loading.
    /// </summary>
    private Image image = null;
    /// <summary>
    /// Enthält das Bild des Produkts.
    /// </summary>
    public Image Image
    {
      get
      {
        return image;
      }
      set
      {
        if (Deleted) throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
        image = value;
        // Only this setter raises imageChanged, which makes Save include the image column; setting
        // the image while tracking is off, as during loading, leaves the stored blob untouched on
        // the next Save.
        if (TrackChanges)
        {
          ChangesMade = true;
          imageChanged = true;
        }
      }
    }

    /// <summary>
    /// Enthält den Barcode des Bildes.
    /// </summary>
    private byte[] code = null;
    /// <summary>
    /// Barcode/QR-Code
    /// </summary>
    public byte[] Code
    {
      // Save passes code.Length as the parameter size, so Code must not be null when Save runs;
      // loading and Dispose always leave an array here, at worst an empty one.
      get
      {
        return code;
      }
      set
      {
        if (Deleted) throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
        code = value;
        if (TrackChanges) ChangesMade = true;
      }
    }

    /// <summary>
    /// Gibt an, ob der Artikel an diesem Terminal verkauft werden soll.
    /// </summary>
    private bool inUse = false;
    /// <summary>
    /// Enthält den Wert, ob dieses Produkt in Benutzung ist.
    /// </summary>
    public bool InUse
    {
      // Stored as an integer column: loading treats any value above 0 as true, Save writes 1 or 0,
      // and AllActive selects only rows whose stored in_use equals 1.
      get
      {
        return inUse;
      }
      set
      {
        if (Deleted) throw new RecordDeletedException("The record, which should be changed is already marked as deleted.");
        inUse = value;
        if (TrackChanges) ChangesMade = true;
      }
    }
    #endregion

    #region Component fields
    /// <summary>
    /// The component and classification properties below have private setters: only ParseFromResult
    /// assigns them, Save never writes them, and their stored values change only through Sync.
    /// Unreadable component ids load as 0.
    /// </summary>
    public UInt16 Component1 { get; private set; } = 0;
    public UInt16 Component2 { get; private set; } = 0;
    public UInt16 Component3 { get; private set; } = 0;
    public UInt16 Component4 { get; private set; } = 0;
    public UInt16 Component5 { get; private set; } = 0;
    public UInt16 Component6 { get; private set; } = 0;
    public UInt16 Component7 { get; private set; } = 0;
    public UInt16 Component8 { get; private set; } = 0;
    public UInt16 Component9 { get; private set; } = 0;
    public UInt16 Component10 { get; private set; } = 0;
    public decimal Mixtime { get; private set; } = 0;

    /// <summary>
    /// Component names and labels load as empty strings when their column read fails.
    /// </summary>
    public string Component1Name { get; private set; }
    public string Component2Name { get;private set; }
    public string Component3Name { get; private set; }
    public string Component4Name { get; private set; }
    public string Component5Name { get; private set; }
    public string Component6Name { get; private set; }
    public string Component7Name { get; private set; }
    public string Component8Name { get; private set; }
    public string Component9Name { get; private set; }
    public string Component10Name { get; private set; }
    public string Component1Label { get; private set; }
    public string Component2Label { get; private set; }
    public string Component3Label { get; private set; }
    public string Component4Label { get; private set; }
    public string Component5Label { get; private set; }
    public string Component6Label { get; private set; }
    public string Component7Label { get; private set; }
    public string Component8Label { get; private set; }
    public string Component9Label { get; private set; }
    public string Component10Label { get; private set; }
    public byte Component1Order { get; private set; }
    public byte Component2Order { get; private set; }
    public byte Component3Order { get; private set; }
    public byte Component4Order { get; private set; }
    public byte Component5Order { get; private set; }
    public byte Component6Order { get; private set; }
    public byte Component7Order { get; private set; }
    public byte Component8Order { get; private set; }
    public byte Component9Order { get; private set; }
    public byte Component10Order { get; private set; }
    public byte ComponentCount { get; private set; }
    /// <summary>
    /// The article number and the class and value fields are text copied from the table; each loads
    /// as an empty string when its column cannot be read.
    /// </summary>
    public string ArticleNumber { get; private set; }
    public string CompressiveStrengthClass { get; private set; }
    public string ExposureClass { get; private set; }
    public string ConsistencyClass { get; private set; }
    public string TypeOfUse { get; private set; }
    public string ChlorideClass { get; private set; }
    public string StrengthDevelopment { get; private set; }
    public string HumidityClass { get; private set; }
    public string CementType { get; private set; }
    public string LargestGrain { get; private set; }
    public string WaterCementValue { get; private set; }
    #endregion
    #endregion




    /// <summary>
    /// Liest ein Produkt aus einem SQLDataset.
    /// </summary>
    /// <param name="result">Ein SQLDataset.</param>
    /// <returns>Das auto. intern. Produkt aus dem SQLDataset.</returns>
    protected static Produkt ParseFromResult(MySql.Data.MySqlClient.MySqlDataReader result)
    {
      // Locking the cache makes the lookup, the insertion and the filling of a shared instance one
      // step, so two parses of the same id neither add the key twice nor interleave their writes
      // into the same object.
      lock (Cache) {
        Produkt res;
        try
        {
          // The id is read outside any per-column handler, so an unreadable id aborts the whole
          // parse and ends in the outer catch.
          uint id = result.GetUInt32("id");

          // A cached instance is reused and overwritten in place, so every holder of that object
          // sees the reloaded values; tracking is switched off so the assignments below do not
          // register as edits, and pending unsaved changes are discarded.
          if (Cache.ContainsKey(id))
          {
            res = Cache[id];
            res.TrackChanges = false;
            res.ChangesMade = false;
          }
          else
          {
            // New instances start with tracking off, see the constructor, and are put into the
            // cache before their columns are read.
            res = new Produkt();
            Cache.Add(id, res);
          }

          // Id and OriginalId start equal; Save compares them to detect that the id was changed.
          res.Id = res.OriginalId = id;

          // When the column cannot be read, the number is built from the id padded to four digits,
          // e.g. id 7 gives "0007", while id 12345 stays "12345" because PadLeft never shortens.
          try { res.Number = result.GetString("number") ?? res.Id.ToString().PadLeft(4, '0'); }
          catch { res.Number = (res.Id ?? 0).ToString().PadLeft(4, '0'); }
          try { res.Name = result.GetString("name") ?? ""; }
          catch { res.Name = ""; }
          try { res.Description = result.GetString("description") ?? ""; }
          catch { res.Description = ""; }
          try { res.UVP = result.GetDecimal("uvp"); }
          catch { res.UVP = 0; }
          try { res.Price = result.GetDecimal("price"); }
          catch { res.Price = 0; }
          try { res.Weight = result.GetUInt16("weight"); }
          catch { res.Weight = 0; }
          // Image is cleared first so a cached instance loses its old picture when the new blob
          // cannot be read.
          res.Image = null;
          try
          {
            // The first GetBytes call with a null buffer returns the blob length, which sizes the
            // array for the second call that copies the bytes. The decoded image is copied into a
            // new Bitmap because an image made by Image.FromStream needs its stream to stay open,
            // and here the stream and temporary image are disposed. Any failure leaves Image null.
            long l = result.GetBytes(result.GetOrdinal("image"), 0, null, 0, Int32.MaxValue);
            byte[] Ergebnis = new byte[l];
            result.GetBytes(result.GetOrdinal("image"), 0, Ergebnis, 0, Convert.ToInt32(l));
            using (MemoryStream Stream = new MemoryStream(Ergebnis))
            using (Image tmp = Image.FromStream(Stream))
            {
              res.Image = new Bitmap(tmp);
            }
          }
          catch { }
          try
          {
            // The same length-then-copy read fills the backing field directly; a failed read
            // stores an empty array instead of null, which Save relies on for code.Length.
            long l = result.GetBytes(result.GetOrdinal("code"), 0, null, 0, Int32.MaxValue);
            res.code = new byte[l];
            result.GetBytes(result.GetOrdinal("code"), 0, res.code, 0, Convert.ToInt32(l));
          }
          catch { res.Code = new byte[0]; }
          // A timestamp that cannot be read leaves Timestamp null.
          try { res.Timestamp = result.GetDateTime("tstamp"); }
          catch { res.Timestamp = null; }
          try { res.InUse = result.GetUInt16("in_use") > 0; }
          catch { res.InUse = false; }

          // Komponenten
          try { res.Component1 = result.GetUInt16("component1"); }
          catch { res.Component1 = 0; }
          try { res.Component2 = result.GetUInt16("component2"); }
          catch { res.Component2 = 0; }
          try { res.Component3 = result.GetUInt16("component3"); }
          catch { res.Component3 = 0; }
          try { res.Component4 = result.GetUInt16("component4"); }
          catch { res.Component4 = 0; }
          try { res.Component5 = result.GetUInt16("component5"); }
          catch { res.Component5 = 0; }
          try { res.Component6 = result.GetUInt16("component6"); }
          catch { res.Component6 = 0; }
          try { res.Component7 = result.GetUInt16("component7"); }
          catch { res.Component7 = 0; }
          try { res.Component8 = result.GetUInt16("component8"); }
          catch { res.Component8 = 0; }
          try { res.Component9 = result.GetUInt16("component9"); }
          catch { res.Component9 = 0; }
          try { res.Component10 = result.GetUInt16("component10"); }
          catch { res.Component10 = 0; }
          // ComponentCount falls back to 5, not 0, when the column cannot be read.
          try { res.ComponentCount = result.GetByte("component_count"); }
          catch { res.ComponentCount = 5; }
          try { res.Mixtime = result.GetDecimal("mixtime"); }
          catch { res.Mixtime = 0; }
          try { res.Component1Name = result.GetString("component1_name"); }
          catch { res.Component1Name = ""; }
          try { res.Component2Name = result.GetString("component2_name"); }
          catch { res.Component2Name = ""; }
          try { res.Component3Name = result.GetString("component3_name"); }
          catch { res.Component3Name = ""; }
          try { res.Component4Name = result.GetString("component4_name"); }
          catch { res.Component4Name = ""; }
          try { res.Component5Name = result.GetString("component5_name"); }
          catch { res.Component5Name = ""; }
          try { res.Component6Name = result.GetString("component6_name"); }
          catch { res.Component6Name = ""; }
          try { res.Component7Name = result.GetString("component7_name"); }
          catch { res.Component7Name = ""; }
          try { res.Component8Name = result.GetString("component8_name"); }
          catch { res.Component8Name = ""; }
          try { res.Component9Name = result.GetString("component9_name"); }
          catch { res.Component9Name = ""; }
          try { res.Component10Name = result.GetString("component10_name"); }
          catch { res.Component10Name = ""; }
          try { res.Component1Label = result.GetString("component1_label"); }
          catch { res.Component1Label = ""; }
          try { res.Component2Label = result.GetString("component2_label"); }
          catch { res.Component2Label = ""; }
          try { res.Component3Label = result.GetString("component3_label"); }
          catch { res.Component3Label = ""; }
          try { res.Component4Label = result.GetString("component4_label"); }
          catch { res.Component4Label = ""; }
          try { res.Component5Label = result.GetString("component5_label"); }
          catch { res.Component5Label = ""; }
          try { res.Component6Label = result.GetString("component6_label"); }
          catch { res.Component6Label = ""; }
          try { res.Component7Label = result.GetString("component7_label"); }
          catch { res.Component7Label = ""; }
          try { res.Component8Label = result.GetString("component8_label"); }
          catch { res.Component8Label = ""; }
          try { res.Component9Label = result.GetString("component9_label"); }
          catch { res.Component9Label = ""; }
          try { res.Component10Label = result.GetString("component10_label"); }
          catch { res.Component10Label = ""; }
          // Each order value defaults to its slot number, 1 for Component1 up to 10 for
          // Component10, so a record without order data keeps the slots in numeric order.
          try { res.Component1Order = result.GetByte("component1_order"); }
          catch { res.Component1Order = 1; }
          try { res.Component2Order = result.GetByte("component2_order"); }
          catch { res.Component2Order = 2; }
          try { res.Component3Order = result.GetByte("component3_order"); }
          catch { res.Component3Order = 3; }
          try { res.Component4Order = result.GetByte("component4_order"); }
          catch { res.Component4Order = 4; }
          try { res.Component5Order = result.GetByte("component5_order"); }
          catch { res.Component5Order = 5; }
          try { res.Component6Order = result.GetByte("component6_order"); }
          catch { res.Component6Order = 6; }
          try { res.Component7Order = result.GetByte("component7_order"); }
          catch { res.Component7Order = 7; }
          try { res.Component8Order = result.GetByte("component8_order"); }
          catch { res.Component8Order = 8; }
          try { res.Component9Order = result.GetByte("component9_order"); }
          catch { res.Component9Order = 9; }
          try { res.Component10Order = result.GetByte("component10_order"); }
          catch { res.Component10Order = 10; }
          try { res.ArticleNumber = result.GetString("article_number"); }
          catch { res.ArticleNumber = ""; }
          try { res.CompressiveStrengthClass = result.GetString("compressive_strength_class"); }
          catch { res.CompressiveStrengthClass = ""; }
          try { res.ExposureClass = result.GetString("exposure_class"); }
          catch { res.ExposureClass = ""; }
          try { res.ConsistencyClass = result.GetString("consistency_class"); }
          catch { res.ConsistencyClass = ""; }
          try { res.TypeOfUse = result.GetString("type_of_use"); }
          catch { res.TypeOfUse = ""; }
          try { res.ChlorideClass = result.GetString("chloride_class"); }
          catch { res.ChlorideClass = ""; }
          try { res.StrengthDevelopment = result.GetString("strength_development"); }
          catch { res.StrengthDevelopment = ""; }
          try { res.HumidityClass = result.GetString("humidity_class"); }
          catch { res.HumidityClass = ""; }
          try { res.CementType = result.GetString("cement_type"); }
          catch { res.CementType = ""; }
          try { res.LargestGrain = result.GetString("largest_grain"); }
          catch { res.LargestGrain = ""; }
          try { res.WaterCementValue = result.GetString("water_cement_value"); }
          catch { res.WaterCementValue = ""; }

          // Tracking is switched on only after every column is set, so from here on property
          // writes by callers mark the record for Save.
          res.TrackChanges = true;

          return res;
        }
        catch (Exception ex)
        {
          // A failure outside the per-column handlers, such as an unreadable id, is logged as a
          // warning and yields null; All and AllActive add that null to their collection as is.
          Global.Error(null, ErrorLevel.WARNING, "Beim Abfragen der lokalen Datenbank trat ein Fehler auf", ex.Message);
          return null;
        }
      }
    }

    /// <summary>
    /// Gibt ein Produkt anhand seiner ID zurück.
    /// </summary>
    /// <param name="id">Die ID des gesuchten Produkts.</param>
    /// <returns>Das Produkt, oder null, wenn das Produkt nicht gefunden werden konnte.</returns>
    public static Produkt ById(uint id)
    {
      // Uses the cache when possible, returning the instance from an earlier load without querying
      // the database.
      return ById(id, false);
    }
    /// <summary>
    /// Gibt ein Produkt anhand seiner ID zurück.
    /// </summary>
    /// <param name="id">Die ID des gesuchten Produkts.</param>
    /// <param name="forceReload">Optional: Erzwingt das Neu-Laden, wenn es bereits im internen Cache enthalten ist.</param>
    /// <returns>Das Produkt, oder null, wenn das Produkt nicht gefunden werden konnte.</returns>
    public static Produkt ById(uint id, bool forceReload)
    {
      // A cached product is returned without a query unless forceReload is set; a forced reload
      // refreshes that same cached instance through ParseFromResult rather than creating a new
      // one.
      if (Cache.ContainsKey(id) && !forceReload) return Cache[id];

      using (var connection = Manager.NewConnection)
      {
        if (connection != null)
        {
          using (var command = new MySql.Data.MySqlClient.MySqlCommand("SELECT * FROM `products` WHERE id = @id", connection))
          {
            command.Parameters.AddWithValue("@id", id);
            Manager.DatabaseQuery(null, command);
            command.Prepare();
            try
            {
              using (var result = command.ExecuteReader())
              {
                // Only the first row is used, since the loop returns on its first pass.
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

      // Reached when no connection is available, no row matches, or the query failed.
      return null;
    }

    /// <summary>
    /// Gibt ein Produkt anhand seiner Nummer zurück.
    /// </summary>
    /// <param name="nummer">Die Nummer des gesuchten Produkts.</param>
    /// <returns>Das Produkt, oder null, wenn das Produkt nicht gefunden werden konnte.</returns>
    public static Produkt ByNummer(String nummer)
    {
      // Unlike ById, this always queries the database; if the found id is already cached,
      // ParseFromResult refreshes and returns that cached instance.
      using (var connection = Manager.NewConnection)
      {
        if (connection != null)
        {
          using (var command = new MySql.Data.MySqlClient.MySqlCommand("SELECT * FROM `products` WHERE number = @nummer", connection))
          {
            // SQL-Abfrage Variablen ersetzen
            command.Parameters.AddWithValue("@nummer", nummer);
            Manager.DatabaseQuery(null, command);
            command.Prepare();
            try
            {
              using (var result = command.ExecuteReader())
              {
                // If several rows share the number, only the first one the database returns is
                // used.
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
    /// Aktualisiert eine bereits existierende Produkttyp in der Datenbank.
    /// </summary>
    public void Save()
    {
      // Nothing is written unless a tracked property changed since loading or since the last
      // successful Save.
      if (ChangesMade)
      {
        using (var connection = Manager.NewConnection)
        {
          if (connection != null)
          {
            // The image column is included only when the Image property was set while tracking, so
            // an unchanged picture is neither re-encoded nor rewritten. The WHERE clause uses the
            // original id, which lets the UPDATE change the row's id as well.
            using (var command = new MySql.Data.MySqlClient.MySqlCommand(
              imageChanged
              ?
                "UPDATE `products` SET id = @id, number = @number, name = @name, description = @description, uvp = @uvp, price = @price, weight = @weight, image = @image, code = @code, in_use = @in_use, tstamp = NOW() WHERE id = @oid"
              :
                "UPDATE `products` SET id = @id, number = @number, name = @name, description = @description, uvp = @uvp, price = @price, weight = @weight, code = @code, in_use = @in_use, tstamp = NOW() WHERE id = @oid"
              , connection
            ))
            {
              // SQL-Abfrage Variablen ersetzen
              command.Parameters.AddWithValue("@id", Id);
              command.Parameters.AddWithValue("@number", number);
              command.Parameters.AddWithValue("@name", name);
              command.Parameters.AddWithValue("@description", description);
              command.Parameters.AddWithValue("@uvp", uvp);
              command.Parameters.AddWithValue("@price", price);
              command.Parameters.AddWithValue("@weight", weight);
              if (imageChanged)
              {
                // A null image is stored as an empty blob; any other image is encoded as PNG,
                // whatever format it was loaded from.
                byte[] img = new byte[0];
                if (image != null)
                {
                  MemoryStream ms = new MemoryStream();
                  image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                  img = ms.ToArray();
                }
                command.Parameters.Add("@image", MySql.Data.MySqlClient.MySqlDbType.LongBlob, img.Length).Value = img;
              }
              command.Parameters.Add("@code", MySql.Data.MySqlClient.MySqlDbType.LongBlob, code.Length).Value = code;

              // The boolean is written as 1 or 0, matching the in_use = 1 filter in AllActive.
              command.Parameters.AddWithValue("@in_use", inUse ? 1 : 0);
              command.Parameters.AddWithValue("@oid", OriginalId);

              // SQL-Abfrage ausführen
              Manager.DatabaseQuery(this, command);
              command.Prepare();
              try
              {
                command.ExecuteNonQuery();
                // After an id change the cache entry moves to the new key: with OriginalId 5 and
                // Id 12, key 5 is removed, the object is added under 12 and OriginalId becomes 12,
                // so the next Save targets the renamed row. Adding throws if another product is
                // already cached under the new id, and the catch below logs it.
                if (OriginalId != Id)
                {
                  Cache.Remove(OriginalId.Value);
                  Cache.Add(Id.Value, this);
                  OriginalId = Id;
                }
                // The change flags are cleared only after a successful execution; on failure they
                // stay set, so a later Save tries again.
                ChangesMade = false;
                imageChanged = false;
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
    }

    /// <summary>
    /// Löscht das Produkt.
    /// </summary>
    public void Delete()
    {
      // The row is addressed by OriginalId, the id it had when loaded or last saved, which must
      // still hold a value for the cache removal that follows the DELETE.
      using (var connection = Manager.NewConnection)
      {
        if (connection != null)
        {
          using (var command = new MySql.Data.MySqlClient.MySqlCommand("DELETE FROM `products` WHERE id = @oid", connection))
          {
            // SQL-Abfrage Variablen ersetzen
            command.Parameters.AddWithValue("@oid", OriginalId);

            // SQL-Abfrage ausführen
            Manager.DatabaseQuery(this, command);
            command.Prepare();
            try
            {
              command.ExecuteNonQuery();
              // Dispose must run before Deleted is set, because it resets fields through the
              // property setters, which throw once Deleted is true; disposing also clears
              // OriginalId and Id.
              if (Cache.ContainsKey(OriginalId.Value)) Cache.Remove(OriginalId.Value);
              Dispose();
              Deleted = true;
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

    /// <summary>
    /// Meldet dieses Produkt ab.
    /// </summary>
    public void Dispose()
    {
      // Resets the object, then suppresses finalization, since the finalizer would only repeat the
      // same reset.
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Setzt die Daten dieses Produkts zurück und gibt es frei.
    /// </summary>
    /// <param name="disposing">Wurde diese Methode in Dispose() aufgerufen?</param>
    protected virtual void Dispose(bool disposing)
    {
      // The reset runs once; later calls do nothing. It goes through the public setters, and
      // tracking is turned off and ChangesMade cleared last, so the writes made here leave the
      // record unchanged. Component and classification properties keep their values, and Dispose
      // does not remove the object from the cache.
      if (!disposed)
      {
        // Ressourcen zurücksetzen
        OriginalId = null;
        Id = null;
        Description = null;
        Name = Number = null;
        UVP = Price = 0;
        InUse = false;
        Timestamp = null;
        Image = null;
        Code = new byte[0];
        TrackChanges = false;
        ChangesMade = false;
        disposed = true;
      }
    }



    /// <summary>
    /// Gibt alle Produkte zurück.
    /// </summary>
    /// <returns>Die Produkte.</returns>
    public static RecordCollection<Produkt> All()
    {
      // Cached products are returned as they are in memory; only products not yet cached are
      // parsed from the query.
      return All(false);
    }
    /// <summary>
    /// Gibt alle Produkte zurück.
    /// </summary>
    /// <returns>Die Produkte.</returns>
    public static RecordCollection<Produkt> All(bool forceReload)
    {
      RecordCollection<Produkt> result = new RecordCollection<Produkt>();

      using (var connection = Manager.NewConnection)
      {
        if (connection != null)
        {
          using (var command = new MySql.Data.MySqlClient.MySqlCommand("SELECT * FROM `products`", connection))
          {
            Manager.DatabaseQuery(null, command);
            try
            {
              using (var dt = command.ExecuteReader())
              {

                while (dt.Read())
                {
                  // Each row is keyed by its id. Cached instances are reused unless forceReload is
                  // set, in which case each row refreshes its cached instance in place. The
                  // non-short-circuit | still calls ContainsKey when forceReload is true, which
                  // does not change the outcome.
                  if (!Cache.ContainsKey(dt.GetUInt32("id")) | forceReload)
                    result.Add(dt.GetUInt32("id"), ParseFromResult(dt));
                  else
                    result.Add(dt.GetUInt32("id"), Cache[dt.GetUInt32("id")]);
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

      // Without a connection, or after a failed query, the collection is empty or holds only the
      // rows read before the failure.
      return result;
    }

    /// <summary>
    /// Gibt alle Produkte zurück, welche zum Verkauf freigegeben sind.
    /// </summary>
    /// <returns>Die Produkte.</returns>
    public static RecordCollection<Produkt> AllActive()
    {
      // Same as All, restricted to rows whose stored in_use column equals 1.
      return AllActive(false);
    }
    /// <summary>
    /// Gibt alle Produkte zurück, welche zum Verkauf freigegeben sind.
    /// </summary>
    /// <returns>Die Produkte.</returns>
    public static RecordCollection<Produkt> AllActive(bool forceReload)
    {
      RecordCollection<Produkt> result = new RecordCollection<Produkt>();

      using (var connection = Manager.NewConnection)
      {
        if (connection != null)
        {
          // The filter applies to the stored column, so a cached instance whose InUse was changed
          // in memory but not saved is chosen by its stored value.
          using (var command = new MySql.Data.MySqlClient.MySqlCommand("SELECT * FROM `products` WHERE in_use = 1", connection))
          {
            Manager.DatabaseQuery(null, command);
            try
            {
              using (var dt = command.ExecuteReader())
              {

                while (dt.Read())
                {
                  if (!Cache.ContainsKey(dt.GetUInt32("id")) | forceReload)
                    result.Add(dt.GetUInt32("id"), ParseFromResult(dt));
                  else
                    result.Add(dt.GetUInt32("id"), Cache[dt.GetUInt32("id")]);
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

      return result;
    }


    /// <summary>
    /// Set by the Image setter while tracking and cleared after a successful Save; it decides which
    /// UPDATE statement Save builds.
    /// </summary>
    private bool imageChanged = false;
    /// <summary>
    /// Lädt die Produkttypinformationen aus der Datenbank neu.
    /// </summary>
    public void Reload()
    {
      // ById with forceReload overwrites the cached instance for this id, so this object gets the
      // fresh values only if it is that cached instance; the returned object is discarded. Unsaved
      // changes are lost and ChangesMade is cleared, and a disposed product has no OriginalId and
      // is skipped.
      if (OriginalId.HasValue)
        ById(OriginalId.Value, true);
    }


    /// <summary>
    /// Synchronisiert alle Produkte.
    /// </summary>
    public static void Sync()
    {
      // Um Fehler durch Mehrfach-Ausführungen zu vermeiden, wird hier stattdessen
      // geprüft, ob ein Sync-Prozess bereits durchgeführt wird. Diese Funktion
      // sollte nicht verwendet werden, um Informationen von der Sync-Information
      // zu trennen (bspw. bei Fehlern o.ä.).
      if (Syncing || Manager.PauseSync) return;
      // Both the class flag and the manager flag stay raised for the whole run; they are lowered
      // at the end even after a failure, because the catch below only logs.
      Manager.Syncing = Syncing = true;

      // Progress starts at 0 of 0 until the remote count is known.
      Global.ProgressForm.ProgressCallback("Produkte sync", 0, 0);

      try
      {
        using (var locCon = Manager.NewConnection)
        {
          // One pass over the local table builds two lists: ignores holds, per local row, a
          // condition that is true for the remote row with the same id only when its timestamp is
          // later than the local one, written as yyyy-MM-dd HH:mm:ss in the invariant culture;
          // ignores2 holds the bare local ids.
          List<string> ignores = new List<string>();
          List<string> ignores2 = new List<string>();
          using (var command = new MySql.Data.MySqlClient.MySqlCommand("SELECT `id`, `tstamp` FROM `products`", locCon))
          {
            using (var res = command.ExecuteReader())
            {
              while (res.Read())
              {
                ignores.Add("(`products`.`id` = " + res.GetUInt32("id").ToString() + " AND `products`.`tstamp` > '" + res.GetDateTime("tstamp").ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "')");
                ignores2.Add(res.GetUInt32("id").ToString());
              }
              res.Close();
            }
          }
          // Unveränderte Einträge nicht abfragen, um so an Rechenpower zu sparen.
          string wheresync = ignores.Count > 0 ? " WHERE ( " + string.Join(" OR ", ignores) + " )" : " WHERE 0";
          // Nur Einträge, die lokal noch nicht vorhanden sind
          string wheredelete = ignores2.Count > 0 ? " WHERE `products`.`id` NOT IN (" + string.Join(", ", ignores2) + ")" : "";
          // Gesamtcount
          string whereall = ignores.Count > 0 ? " WHERE ( " + string.Join(" OR ", ignores) + " OR `id` NOT IN (" + string.Join(", ", ignores2) + "))" : "";


          using (var remCon = RemoteDatabase.Manager.NewConnection)
          {
            // want is the expected row total and now counts processed rows across both passes;
            // both go to the progress callback.
            uint want = 0;
            uint now = 0;
            using (var command = new MySql.Data.MySqlClient.MySqlCommand("SELECT COUNT(*) FROM `products`" + whereall, remCon))
            {
              Manager.DatabaseQuery(null, command);
              var r = command.ExecuteScalar();
              // The boxed COUNT(*) result is unboxed as long before being narrowed to uint.
              want = (uint)(long)r;
            }
            Global.ProgressForm.ProgressCallback("Produkte sync", want, 0);

            // The remote query joins custom_prices for this terminal's id, so price and in_use can
            // carry terminal-specific values; only rows matched by wheresync are read.
            using (var command = new MySql.Data.MySqlClient.MySqlCommand("SELECT `products`.*, `custom_prices`.`price`, `custom_prices`.`in_use` FROM `products` LEFT JOIN `custom_prices` ON `custom_prices`.`product_id` = `products`.`id` AND `custom_prices`.`terminal_id` = " + Configuration.Terminal.terminalId.ToString() + wheresync, remCon))
            {
              Manager.DatabaseQuery(null, command);
              using (var remRes = command.ExecuteReader())
              {
                while (remRes.Read())
                {
                  // Each changed remote row becomes one parameterised UPDATE on the local
                  // connection, keyed by id, which also copies the remote timestamp so the next
                  // Sync compares against it.
                  using (var cmd = new MySql.Data.MySqlClient.MySqlCommand("UPDATE `products` SET component1_label = @component1_label,component2_label = @component2_label,component3_label = @component3_label,component4_label = @component4_label,component5_label = @component5_label,component6_label = @component6_label,component7_label = @component7_label,component8_label = @component8_label,component9_label = @component9_label,component10_label = @component10_label,article_number = @article_number,compressive_strength_class = @compressive_strength_class,exposure_class = @exposure_class,consistency_class = @consistency_class,type_of_use = @type_of_use,chloride_class = @chloride_class,strength_development = @strength_development,humidity_class = @humidity_class,cement_type = @cement_type,largest_grain = @largest_grain,water_cement_value = @water_cement_value,price = @price, in_use = @in_use, number = @number, name = @name, description = @description, uvp = @uvp, weight = @weight, image = @image, code = @code, component1 = @component1, component2 = @component2, component3 = @component3, component4 = @component4, component5 = @component5, component6 = @component6, component7 = @component7, component8 = @component8, component9 = @component9, component10 = @component10, mixtime = @mixtime, component1_name = @component1_name, component2_name = @component2_name, component3_name = @component3_name, component4_name = @component4_name, component5_name = @component5_name, component6_name = @component6_name, component7_name = @component7_name, component8_name = @component8_name, component9_name = @component9_name, component10_name = @component10_name, component1_order = @component1_order, component2_order = @component2_order, component3_order = @component3_order, component4_order = @component4_order, component5_order = @component5_order, component6_order = @component6_order, component7_order = @component7_order, component8_order = @component8_order, component9_order = @component9_order, component10_order = @component10_order, component_count = @component_count, tstamp = @tstamp WHERE id = @id", locCon))
                  {
                    now++;
                    Global.ProgressForm.ProgressCallback("Produkte sync", want, now);

                    cmd.Parameters.AddWithValue("@id", remRes.GetUInt32("id"));
                    cmd.Parameters.AddWithValue("@tstamp", remRes.GetDateTime("tstamp"));
                    // Allgemein, Bild und Code:
                    cmd.Parameters.AddWithValue("@number", remRes.GetString("number"));
                    cmd.Parameters.AddWithValue("@name", remRes.GetString("name"));
                    cmd.Parameters.AddWithValue("@description", remRes.GetString("description"));
                    cmd.Parameters.AddWithValue("@uvp", remRes.GetDecimal("uvp"));
                    // Komponenten
                    cmd.Parameters.AddWithValue("@component1", remRes.GetUInt16("component1"));
                    cmd.Parameters.AddWithValue("@component2", remRes.GetUInt16("component2"));
                    cmd.Parameters.AddWithValue("@component3", remRes.GetUInt16("component3"));
                    cmd.Parameters.AddWithValue("@component4", remRes.GetUInt16("component4"));
                    cmd.Parameters.AddWithValue("@component5", remRes.GetUInt16("component5"));
                    cmd.Parameters.AddWithValue("@component6", remRes.GetUInt16("component6"));
                    cmd.Parameters.AddWithValue("@component7", remRes.GetUInt16("component7"));
                    cmd.Parameters.AddWithValue("@component8", remRes.GetUInt16("component8"));
                    cmd.Parameters.AddWithValue("@component9", remRes.GetUInt16("component9"));
                    cmd.Parameters.AddWithValue("@component10", remRes.GetUInt16("component10"));
                    cmd.Parameters.AddWithValue("@mixtime", remRes.GetDecimal("mixtime"));
                    cmd.Parameters.AddWithValue("@component_count", remRes.GetByte("component_count"));
                    cmd.Parameters.AddWithValue("@component1_name", remRes.GetString("component1_name"));
                    cmd.Parameters.AddWithValue("@component2_name", remRes.GetString("component2_name"));
                    cmd.Parameters.AddWithValue("@component3_name", remRes.GetString("component3_name"));
                    cmd.Parameters.AddWithValue("@component4_name", remRes.GetString("component4_name"));
                    cmd.Parameters.AddWithValue("@component5_name", remRes.GetString("component5_name"));
                    cmd.Parameters.AddWithValue("@component6_name", remRes.GetString("component6_name"));
                    cmd.Parameters.AddWithValue("@component7_name", remRes.GetString("component7_name"));
                    cmd.Parameters.AddWithValue("@component8_name", remRes.GetString("component8_name"));
                    cmd.Parameters.AddWithValue("@component9_name", remRes.GetString("component9_name"));
                    cmd.Parameters.AddWithValue("@component10_name", remRes.GetString("component10_name"));
                    cmd.Parameters.AddWithValue("@component1_order", remRes.GetByte("component1_order"));
                    cmd.Parameters.AddWithValue("@component2_order", remRes.GetByte("component2_order"));
                    cmd.Parameters.AddWithValue("@component3_order", remRes.GetByte("component3_order"));
                    cmd.Parameters.AddWithValue("@component4_order", remRes.GetByte("component4_order"));
                    cmd.Parameters.AddWithValue("@component5_order", remRes.GetByte("component5_order"));
                    cmd.Parameters.AddWithValue("@component6_order", remRes.GetByte("component6_order"));
                    cmd.Parameters.AddWithValue("@component7_order", remRes.GetByte("component7_order"));
                    cmd.Parameters.AddWithValue("@component8_order", remRes.GetByte("component8_order"));
                    cmd.Parameters.AddWithValue("@component9_order", remRes.GetByte("component9_order"));
                    cmd.Parameters.AddWithValue("@component10_order", remRes.GetByte("component10_order"));
                    cmd.Parameters.AddWithValue("@component1_label", remRes.GetString("component1_label"));
                    cmd.Parameters.AddWithValue("@component2_label", remRes.GetString("component2_label"));
                    cmd.Parameters.AddWithValue("@component3_label", remRes.GetString("component3_label"));
                    cmd.Parameters.AddWithValue("@component4_label", remRes.GetString("component4_label"));
                    cmd.Parameters.AddWithValue("@component5_label", remRes.GetString("component5_label"));
                    cmd.Parameters.AddWithValue("@component6_label", remRes.GetString("component6_label"));
                    cmd.Parameters.AddWithValue("@component7_label", remRes.GetString("component7_label"));
                    cmd.Parameters.AddWithValue("@component8_label", remRes.GetString("component8_label"));
                    cmd.Parameters.AddWithValue("@component9_label", remRes.GetString("component9_label"));
                    cmd.Parameters.AddWithValue("@component10_label", remRes.GetString("component10_label"));
                    cmd.Parameters.AddWithValue("@article_number", remRes.GetString("article_number"));
                    cmd.Parameters.AddWithValue("@compressive_strength_class", remRes.GetString("compressive_strength_class"));
                    cmd.Parameters.AddWithValue("@exposure_class", remRes.GetString("exposure_class"));
                    cmd.Parameters.AddWithValue("@consistency_class", remRes.GetString("consistency_class"));
                    cmd.Parameters.AddWithValue("@type_of_use", remRes.GetString("type_of_use"));
                    cmd.Parameters.AddWithValue("@chloride_class", remRes.GetString("chloride_class"));
                    cmd.Parameters.AddWithValue("@strength_development", remRes.GetString("strength_development"));
                    cmd.Parameters.AddWithValue("@humidity_class", remRes.GetString("humidity_class"));
                    cmd.Parameters.AddWithValue("@cement_type", remRes.GetString("cement_type"));
                    cmd.Parameters.AddWithValue("@largest_grain", remRes.GetString("largest_grain"));
                    cmd.Parameters.AddWithValue("@water_cement_value", remRes.GetString("water_cement_value"));

                    // When the price cannot be read, the remote uvp is stored as the price; when
                    // in_use cannot be read, the product is stored as not in use.
                    try { decimal price = remRes.GetDecimal("price"); cmd.Parameters.AddWithValue("@price", price); }
                    catch { cmd.Parameters.AddWithValue("@price", remRes.GetDecimal("uvp")); }
                    try { uint userId = remRes.GetUInt32("in_use"); cmd.Parameters.AddWithValue("@in_use", userId); }
                    catch { cmd.Parameters.AddWithValue("@in_use", 0); }
                    try
                    {
                      // Blobs use the same length-then-copy read as ParseFromResult; an unreadable
                      // code or image column is stored as an empty blob.
                      long l = remRes.GetBytes(remRes.GetOrdinal("code"), 0, null, 0, Int32.MaxValue);
                      byte[] Ergebnis = new byte[l];
                      remRes.GetBytes(remRes.GetOrdinal("code"), 0, Ergebnis, 0, Convert.ToInt32(l));
                      cmd.Parameters.Add("@code", MySql.Data.MySqlClient.MySqlDbType.LongBlob, (int)l).Value = Ergebnis;
                    }
                    catch { cmd.Parameters.Add("@code", MySql.Data.MySqlClient.MySqlDbType.LongBlob, 0).Value = new byte[0]; }
                    try
                    {
                      long l = remRes.GetBytes(remRes.GetOrdinal("image"), 0, null, 0, Int32.MaxValue);
                      byte[] Ergebnis = new byte[l];
                      remRes.GetBytes(remRes.GetOrdinal("image"), 0, Ergebnis, 0, Convert.ToInt32(l));
                      cmd.Parameters.Add("@image", MySql.Data.MySqlClient.MySqlDbType.LongBlob, (int)l).Value = Ergebnis;
                    }
                    catch { cmd.Parameters.Add("@image", MySql.Data.MySqlClient.MySqlDbType.LongBlob, 0).Value = new byte[0]; }
                    cmd.Parameters.AddWithValue("@weight", remRes.GetUInt16("weight"));

                    Manager.DatabaseQuery(null, cmd);
                    cmd.Prepare();
                    // A failure while building or running this statement, including a failed typed
                    // read of a column without its own handler, leaves both passes and is logged
                    // by the outer catch; rows written before it stay written.
                    cmd.ExecuteNonQuery();
                  }
                }
                remRes.Close();
              }
            }
            // Second pass: remote rows whose id is missing locally, read with the same terminal
            // join after the first reader on the remote connection was closed.
            using (var command = new MySql.Data.MySqlClient.MySqlCommand("SELECT `products`.*, `custom_prices`.`price`, `custom_prices`.`in_use` FROM `products` LEFT JOIN `custom_prices` ON `custom_prices`.`product_id` = `products`.`id` AND `custom_prices`.`terminal_id` = " + Configuration.Terminal.terminalId.ToString() + " " + wheredelete, remCon))
            {
              Manager.DatabaseQuery(null, command);
              using (var remRes = command.ExecuteReader())
              {
                while (remRes.Read())
                {
                  // INSERT ... SET with an explicit id, so the local row keeps the remote id and
                  // later Sync runs can match it by id and timestamp.
                  using (var cmd = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO `products` SET component1_label = @component1_label,component2_label = @component2_label,component3_label = @component3_label,component4_label = @component4_label,component5_label = @component5_label,component6_label = @component6_label,component7_label = @component7_label,component8_label = @component8_label,component9_label = @component9_label,component10_label = @component10_label,article_number = @article_number,compressive_strength_class = @compressive_strength_class,exposure_class = @exposure_class,consistency_class = @consistency_class,type_of_use = @type_of_use,chloride_class = @chloride_class,strength_development = @strength_development,humidity_class = @humidity_class,cement_type = @cement_type,largest_grain = @largest_grain,water_cement_value = @water_cement_value,number = @number, name = @name, description = @description, uvp = @uvp, price = @price, weight = @weight, image = @image, code = @code, component1 = @component1, component2 = @component2, component3 = @component3, component4 = @component4, component5 = @component5, component6 = @component6, component7 = @component7, component8 = @component8, component9 = @component9, component10 = @component10, mixtime = @mixtime, component1_name = @component1_name, component2_name = @component2_name, component3_name = @component3_name, component4_name = @component4_name, component5_name = @component5_name, component6_name = @component6_name, component7_name = @component7_name, component8_name = @component8_name, component9_name = @component9_name, component10_name = @component10_name, component1_order = @component1_order, component2_order = @component2_order, component3_order = @component3_order, component4_order = @component4_order, component5_order = @component5_order, component6_order = @component6_order, component7_order = @component7_order, component8_order = @component8_order, component9_order = @component9_order, component10_order = @component10_order, component_count = @component_count, in_use = @in_use, tstamp = @tstamp, id = @id", locCon))
                  {
                    now++;
                    Global.ProgressForm.ProgressCallback("Produkte sync", want, now);

                    cmd.Parameters.AddWithValue("@id", remRes.GetUInt32("id"));
                    cmd.Parameters.AddWithValue("@tstamp", remRes.GetDateTime("tstamp"));
                    // Allgemein, Bild und Code:
                    cmd.Parameters.AddWithValue("@number", remRes.GetString("number"));
                    cmd.Parameters.AddWithValue("@name", remRes.GetString("name"));
                    cmd.Parameters.AddWithValue("@description", remRes.GetString("description"));
                    cmd.Parameters.AddWithValue("@uvp", remRes.GetDecimal("uvp"));
                    // Komponenten
                    cmd.Parameters.AddWithValue("@component1", remRes.GetUInt16("component1"));
                    cmd.Parameters.AddWithValue("@component2", remRes.GetUInt16("component2"));
                    cmd.Parameters.AddWithValue("@component3", remRes.GetUInt16("component3"));
                    cmd.Parameters.AddWithValue("@component4", remRes.GetUInt16("component4"));
                    cmd.Parameters.AddWithValue("@component5", remRes.GetUInt16("component5"));
                    cmd.Parameters.AddWithValue("@component6", remRes.GetUInt16("component6"));
                    cmd.Parameters.AddWithValue("@component7", remRes.GetUInt16("component7"));
                    cmd.Parameters.AddWithValue("@component8", remRes.GetUInt16("component8"));
                    cmd.Parameters.AddWithValue("@component9", remRes.GetUInt16("component9"));
                    cmd.Parameters.AddWithValue("@component10", remRes.GetUInt16("component10"));
                    cmd.Parameters.AddWithValue("@mixtime", remRes.GetDecimal("mixtime"));
                    cmd.Parameters.AddWithValue("@component_count", remRes.GetByte("component_count"));
                    cmd.Parameters.AddWithValue("@component1_name", remRes.GetString("component1_name"));
                    cmd.Parameters.AddWithValue("@component2_name", remRes.GetString("component2_name"));
                    cmd.Parameters.AddWithValue("@component3_name", remRes.GetString("component3_name"));
                    cmd.Parameters.AddWithValue("@component4_name", remRes.GetString("component4_name"));
                    cmd.Parameters.AddWithValue("@component5_name", remRes.GetString("component5_name"));
                    cmd.Parameters.AddWithValue("@component6_name", remRes.GetString("component6_name"));
                    cmd.Parameters.AddWithValue("@component7_name", remRes.GetString("component7_name"));
                    cmd.Parameters.AddWithValue("@component8_name", remRes.GetString("component8_name"));
                    cmd.Parameters.AddWithValue("@component9_name", remRes.GetString("component9_name"));
                    cmd.Parameters.AddWithValue("@component10_name", remRes.GetString("component10_name"));
                    cmd.Parameters.AddWithValue("@component1_order", remRes.GetByte("component1_order"));
                    cmd.Parameters.AddWithValue("@component2_order", remRes.GetByte("component2_order"));
                    cmd.Parameters.AddWithValue("@component3_order", remRes.GetByte("component3_order"));
                    cmd.Parameters.AddWithValue("@component4_order", remRes.GetByte("component4_order"));
                    cmd.Parameters.AddWithValue("@component5_order", remRes.GetByte("component5_order"));
                    cmd.Parameters.AddWithValue("@component6_order", remRes.GetByte("component6_order"));
                    cmd.Parameters.AddWithValue("@component7_order", remRes.GetByte("component7_order"));
                    cmd.Parameters.AddWithValue("@component8_order", remRes.GetByte("component8_order"));
                    cmd.Parameters.AddWithValue("@component9_order", remRes.GetByte("component9_order"));
                    cmd.Parameters.AddWithValue("@component10_order", remRes.GetByte("component10_order"));
                    cmd.Parameters.AddWithValue("@component1_label", remRes.GetString("component1_label"));
                    cmd.Parameters.AddWithValue("@component2_label", remRes.GetString("component2_label"));
                    cmd.Parameters.AddWithValue("@component3_label", remRes.GetString("component3_label"));
                    cmd.Parameters.AddWithValue("@component4_label", remRes.GetString("component4_label"));
                    cmd.Parameters.AddWithValue("@component5_label", remRes.GetString("component5_label"));
                    cmd.Parameters.AddWithValue("@component6_label", remRes.GetString("component6_label"));
                    cmd.Parameters.AddWithValue("@component7_label", remRes.GetString("component7_label"));
                    cmd.Parameters.AddWithValue("@component8_label", remRes.GetString("component8_label"));
                    cmd.Parameters.AddWithValue("@component9_label", remRes.GetString("component9_label"));
                    cmd.Parameters.AddWithValue("@component10_label", remRes.GetString("component10_label"));
                    cmd.Parameters.AddWithValue("@article_number", remRes.GetString("article_number"));
                    cmd.Parameters.AddWithValue("@compressive_strength_class", remRes.GetString("compressive_strength_class"));
                    cmd.Parameters.AddWithValue("@exposure_class", remRes.GetString("exposure_class"));
                    cmd.Parameters.AddWithValue("@consistency_class", remRes.GetString("consistency_class"));
                    cmd.Parameters.AddWithValue("@type_of_use", remRes.GetString("type_of_use"));
                    cmd.Parameters.AddWithValue("@chloride_class", remRes.GetString("chloride_class"));
                    cmd.Parameters.AddWithValue("@strength_development", remRes.GetString("strength_development"));
                    cmd.Parameters.AddWithValue("@humidity_class", remRes.GetString("humidity_class"));
                    cmd.Parameters.AddWithValue("@cement_type", remRes.GetString("cement_type"));
                    cmd.Parameters.AddWithValue("@largest_grain", remRes.GetString("largest_grain"));
                    cmd.Parameters.AddWithValue("@water_cement_value", remRes.GetString("water_cement_value"));
                    // Price, in_use and blob fallbacks are the same as in the update pass.
                    try { decimal price = remRes.GetDecimal("price"); cmd.Parameters.AddWithValue("@price", price); }
                    catch { cmd.Parameters.AddWithValue("@price", remRes.GetDecimal("uvp")); }
                    try { uint userId = remRes.GetUInt32("in_use"); cmd.Parameters.AddWithValue("@in_use", userId); }
                    catch { cmd.Parameters.AddWithValue("@in_use", 0); }
                    try
                    {
                      long l = remRes.GetBytes(remRes.GetOrdinal("code"), 0, null, 0, Int32.MaxValue);
                      byte[] Ergebnis = new byte[l];
                      remRes.GetBytes(remRes.GetOrdinal("code"), 0, Ergebnis, 0, Convert.ToInt32(l));
                      cmd.Parameters.Add("@code", MySql.Data.MySqlClient.MySqlDbType.LongBlob, (int)l).Value = Ergebnis;
                    }
                    catch { cmd.Parameters.Add("@code", MySql.Data.MySqlClient.MySqlDbType.LongBlob, 0).Value = new byte[0]; }
                    try
                    {
                      long l = remRes.GetBytes(remRes.GetOrdinal("image"), 0, null, 0, Int32.MaxValue);
                      byte[] Ergebnis = new byte[l];
                      remRes.GetBytes(remRes.GetOrdinal("image"), 0, Ergebnis, 0, Convert.ToInt32(l));
                      cmd.Parameters.Add("@image", MySql.Data.MySqlClient.MySqlDbType.LongBlob, (int)l).Value = Ergebnis;
                    }
                    catch { cmd.Parameters.Add("@image", MySql.Data.MySqlClient.MySqlDbType.LongBlob, 0).Value = new byte[0]; }
                    cmd.Parameters.AddWithValue("@weight", remRes.GetUInt16("weight"));

                    Manager.DatabaseQuery(null, cmd);
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                  }
                }
                remRes.Close();
              }

              // Produkte löschen, die entfernt wurden.
              List<string> oldIds = new List<string>();

              // Every remote product id belonging to the configured company is collected,
              // regardless of the earlier timestamp conditions.
              using (var cmd = new MySql.Data.MySqlClient.MySqlCommand("SELECT `id` FROM `products` WHERE `company` = " + Configuration.Terminal.companyId.ToString(), remCon))
              {
                Manager.DatabaseQuery(null, cmd);
                using (var r = cmd.ExecuteReader())
                {
                  while (r.Read())
                  {
                    oldIds.Add(r.GetUInt32("id").ToString());
                  }
                  r.Close();
                }
              }

              // Local rows whose id is not in that list are deleted, e.g. remote ids 3 and 5 leave
              // only local rows 3 and 5; when the list is empty nothing is deleted, so an empty
              // result never clears the local table.
              if (oldIds.Count > 0)
              {
                using (var cmd = new MySql.Data.MySqlClient.MySqlCommand("DELETE FROM `products` WHERE `id` NOT IN (" + String.Join(", ", oldIds) + ")", locCon))
                {
                  Manager.DatabaseQuery(null, cmd);
                  cmd.ExecuteNonQuery();
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure ends the rest of the run and is logged as an error; there is no per-row
        // recovery.
        Valnezo.Log.Manager.Add("Produkt.Sync", "Beim Synchronisieren der Produkte trat ein Fehler auf", ex, Valnezo.Log.Type.Error);
      }

      // Sync writes to the table only, so instances already in the cache keep their old values
      // until they are loaded again with forceReload.
      Manager.Syncing = Syncing = false;
    }
  }
}
