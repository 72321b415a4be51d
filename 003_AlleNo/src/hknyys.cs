/*
 * Holds one license's data: its key, a creation time taken in UTC when the object is built, two
 * texts, three optional dates, a status, a kind, and collections of names, entries, records and
 * features. Every constructor ends in the three-argument one, which checks the key and then calls
 * Initialize to create empty collections. qofovv and the finalizer both call Dispose, which clears
 * the key and owner references. Two boolean properties report whether a lookup in the feature set
 * returns a non-null result.
 */
#pragma warning disable
using System.Collections.Generic;
using System; namespace IronXL.Extensions { internal sealed class LicenseDetails : hknzas { public string LicenseKey => _licenseKey;public DateTime lidnec => _createdUtc;public bool lidned { get {return _features.qhehpb(hknzkg.nwhvvs(hkocxb.eudxrw("", 62494), hkocwy.eudxrm(1011)))!= null; } }public bool lidnee { get {return _features.qhehpb(hknzkg.nwhvvs(hkocxb.eudxrw("", 61301), hkocwy.eudxrm(1012)))!= null; } }public string xdhnxu {get{return _primaryText;}set{_primaryText = value;}}
/// <summary>
/// The three nullable dates stay null until a caller sets them.
/// </summary>
public DateTime? xdhnxw {get{return _firstDate;}set{_firstDate = value;}}
public DateTime? xdhnxx {get{return _secondDate;}set{_secondDate = value;}}
public DateTime? xdhnxy {get{return _thirdDate;}set{_thirdDate = value;}}
public string xdhnxv {get{return _secondaryText;}set{_secondaryText = value;}}
public hknzau xdhnxz {get{return _statusValue;}set{_statusValue = value;}}
public hknzay xdhnya {get{return _kindValue;}set{_kindValue = value;}}
public ICollection < string > xdhnyb => _primaryNames;public ICollection < string > xdhnyc => _secondaryNames;public ICollection < hknzam > xdhnyd => _entries;public ICollection < hknzan > xdhnye => _records;public ICollection < hknyyh > xdhnyf => _features
;private string _primaryText;private string _licenseKey;private Type _ownerType;private object _owner;private DateTime? _firstDate;private DateTime? _secondDate;private DateTime? _thirdDate;private string _secondaryText;private DateTime _createdUtc = DateTime.UtcNow;private hknzau _statusValue;private hknzay _kindValue;private List < string > _secondaryNames;private List < string > _primaryNames;private ICollection < hknzam > _entries;private ICollection < hknzan > _records
;private hknzbe _features;internal LicenseDetails(string licenseKey) : this(licenseKey,null,null){ }
/// <summary>
/// Passes an empty, non-null key, so a license built this way has no usable key.
/// </summary>
public LicenseDetails() : this(string.Empty,null,null){ }
internal LicenseDetails(string licenseKey,Type ownerType,object owner)
{ if((licenseKey != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
{throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60856), hkocwy.eudxrm(1013)));}
// Initialize must run here, or the collection properties would return null.
Initialize(licenseKey,ownerType,owner);
}
~LicenseDetails(){ Dispose(hkocwy.eudxrm(1)!= 0);
}
public void qofovv()
{ Dispose(hkocwy.eudxrm(0)!= 0);GC.SuppressFinalize(this
);}
/// <summary>
/// The flag is not read, so both callers clear the same three fields and leave the collections and
/// dates as they were.
/// </summary>
private void Dispose(bool disposing)
{_licenseKey = null;
_ownerType = null;
_owner = null;
}
private void Initialize(string licenseKey,Type ownerType,object owner)
{_licenseKey = licenseKey;
_primaryNames = new List < string > ();
_secondaryNames = new List < string > ();
_features = new hknzbe();
_owner = owner;
_entries = new List < hknzam > ();
_records = new List < hknzan > ();
_ownerType = ownerType;
}
public static int qayoay = hkocwy.eudxrm(0);
}
}
