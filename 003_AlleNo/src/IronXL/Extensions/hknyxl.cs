/*
 * Builds an error report for one exception. pxsure fills a payload with description, exception
 * details, environment and diagnostics, then wraps it in an envelope that carries header fields
 * and a timestamp. When the settings hold a non-empty key and a cipher is available, the content
 * value is replaced by cipher output of its text. vtbmev renders the current payload as text and
 * caches it; pxsure clears that cache. Call pxsure before reading vtbmev or khtbth, since payload
 * is unset until then.
 */
namespace IronXL.Extensions;
internal sealed class hknyxl : hknyxz
{
private hknyxp settings;
private hknyyc cipherProvider;
private System.Exception exception;
private hknyzh payload;
private string cachedText;
public System.Exception khtbtg
{
get
{
return exception;
}
}
public override string vtbmev
{
get
{
if(cachedText == null)
{
cachedText = payload.ToString();
}
return cachedText;
}
}
internal hknyzh khtbth
{
get
{
return payload;
}
}
/// <summary>
/// Both arguments are required and rejected when null; a cipher provider is created only when
/// settings.bowabb is non-empty.
/// </summary>
public hknyxl(System.Exception exception, hknyxp settings) : base(hknzkg.nwhvvs(hkocxb.eudxrw("", 63537), hkocwy.eudxrm(924)))
{
if(exception == null)
{
throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62046), hkocwy.eudxrm(925)));
}
if(settings == null)
{
throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 63080), hkocwy.eudxrm(926)));
}
this.exception = exception;
this.settings = settings;
if(!string.IsNullOrEmpty(settings.bowabb))
{
cipherProvider = new hknyye(settings.bowabb);
}
}
public override void pxsure()
{
// Each call starts a new payload, and the Add steps write into it through khtbth until it is
// swapped for the envelope.
payload = new hknyzh();
payload.tdnbrf = settings.bowabd;
cachedText = null;
// Each step swallows its own exceptions, so a failing section leaves a partial report instead of
// aborting the build.
AddDescription();
AddException();
AddEnvironment();
AddDiagnostics();
hknyzh envelope = CreateEnvelope();
hknyzf content = new hknyzf(hknzkg.nwhvvs(hkocxb.eudxrw("", 58855), hkocwy.eudxrm(927)), (object)payload);
if(cipherProvider != null)
{
hknyya cipher = cipherProvider.gvgpmr();
if(cipher != null)
{
// The cipher step runs only when the provider returns a cipher; otherwise the content keeps the
// plain payload.
payload.tdnbrf = hkocwy.eudxrm(1) != 0;
content.miishk = cipher.tdfrfj(content.miishk.ToString());
}
}
envelope.Add(content);
// From here on, khtbth and vtbmev expose the envelope, not the inner payload.
payload = envelope;
}
private hknyzh CreateEnvelope()
{
hknyzh envelope = new hknyzh()
{
tdnbrf = settings.bowabd
};
envelope.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 57407), hkocwy.eudxrm(928)), hknzkg.nwhvvs(hkocxb.eudxrw("", 62579), hkocwy.eudxrm(929)));
envelope.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 62890), hkocwy.eudxrm(930)), hknyxz.mvxalv);
System.Nullable<System.DateTime> timestamp = vtbmew;
// If vtbmew has no value, the current UTC time is used instead.
envelope.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 63250), hkocwy.eudxrm(931)), (object)(timestamp.HasValue ? timestamp.Value : System.DateTime.UtcNow));
// This records whether a key was configured, even if no cipher was actually obtained.
envelope.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 59464), hkocwy.eudxrm(932)), (object)!string.IsNullOrEmpty(settings.bowabb));
return envelope;
}
private void AddDescription()
{
try
{
khtbth.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 60659), hkocwy.eudxrm(665)), vtbmeu);
}
catch
{
}
}
private void AddException()
{
System.Exception error = khtbtg;
if(error == null)
{
return;
}
try
{
hknyzh details = hknyzm.qmceom(error, hkocwy.eudxrm(0) != 0, hkocwy.eudxrm(0) != 0);
khtbth.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 61212), hkocwy.eudxrm(933)), details);
}
catch
{
}
}
private void AddEnvironment()
{
try
{
// settings.bowaaz becomes the collector options; if it is null, hknyxk adds nothing.
new hknyxk(khtbth, settings.bowaaz).wvylod();
}
catch
{
}
}
private void AddDiagnostics()
{
try
{
new hknyxd(khtbth, settings.bowaay).wvylod();
}
catch
{
}
}
}
