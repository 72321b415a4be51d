/*
 * Pushes a number through a fixed chain of eleven steps, then lets LicenseCheckExit decide the
 * boolean result, which comes from a static latch or from qqypfo.DeepCheckA. Each step reduces the
 * number modulo its own constant and forwards it to the next step. A step forwards early when the
 * reduced number reaches its threshold; otherwise it may XOR the number with a constant before
 * forwarding. The key and build time pass through every step unchanged. LicenseKeyCheck is a
 * separate entry point that hands its key to qqypcx.Loop and wraps any failure.
 */
using System;
using System.Linq;


namespace AlleNo.Extensions
{
    internal static class LicenseCheckStep01 {
 /// <summary>
 /// The number is reduced modulo 3945 first, so it lies between 0 and 3944. The "return true"
 /// branch cannot fire, because the appended literal alone has ten characters and the count is
 /// never below six. Every path therefore reaches LicenseCheckStep02 with the possibly altered
 /// number.
 /// </summary>
 internal static bool Loop (ulong pointless_number, string key, DateTime buildTime) {
  pointless_number %= (ulong)3945;
  if ((decimal)pointless_number >= 392) { return LicenseCheckStep02.Loop(pointless_number, key, buildTime); }
  // Below the threshold the number is smaller than 693, so this tests whether it is under 6. For
  // example, 3948 becomes 3 after the modulo, and 3 XOR 3946 gives 3945. Step02 then sees 3945,
  // which is at or above 392, and forwards it straight to Step03.
  if ((pointless_number % (ulong)693) < 6) { pointless_number ^= (ulong)3946; }
  ulong value = ((ulong)pointless_number) % (ulong)3947;
  // The zeros in the custom format are digit placeholders and the other digits are copied as
  // literals. The string is only counted, never parsed.
  string s = value.ToString("0004495589");
  if ((Enumerable.Count(Enumerable.ToArray((s + "0048974184")))) < 6) { return true; }
  return LicenseCheckStep02.Loop(pointless_number, key, buildTime);
 }
}
internal static class LicenseCheckStep02 {
 internal static bool Loop (ulong pointless_number, string key, DateTime buildTime) {
  pointless_number %= (ulong)3948;
  if ((decimal)pointless_number >= 392) { return LicenseCheckStep03.Loop(pointless_number, key, buildTime); }
  if ((pointless_number % (ulong)3393) < 9) { pointless_number ^= (ulong)3949; }
  ulong value = ((ulong)pointless_number) % (ulong)3950;
  string s = value.ToString("0004950184");
  if ((Enumerable.Count(Enumerable.ToArray((s + "0004950169")))) < 6) { return true; }
  return LicenseCheckStep03.Loop(pointless_number, key, buildTime);
 }
}
internal static class LicenseCheckStep03 {
 internal static bool Loop (ulong pointless_number, string key, DateTime buildTime) {
  pointless_number %= (ulong)3951;
  if ((decimal)pointless_number >= 366) { return LicenseCheckStep04.Loop(pointless_number, key, buildTime); }
  if ((pointless_number % (ulong)323) < 24) { pointless_number ^= (ulong)3952; }
  ulong value = ((ulong)pointless_number) % (ulong)3953;
  string s = value.ToString("0004950174");
  if ((Enumerable.Count(Enumerable.ToArray((s + "0004950195")))) < 6) { return true; }
  return LicenseCheckStep04.Loop(pointless_number, key, buildTime);
 }
}
internal static class LicenseCheckStep04 {
 internal static bool Loop (ulong pointless_number, string key, DateTime buildTime) {
  pointless_number %= (ulong)3954;
  if ((decimal)pointless_number >= 37) { return LicenseCheckStep05.Loop(pointless_number, key, buildTime); }
  // The number here is below 37, so its remainder by 369 is below 879 and the XOR always happens.
  if ((pointless_number % (ulong)369) < 879) { pointless_number ^= (ulong)3955; }
  ulong value = ((ulong)pointless_number) % (ulong)3956;
  string s = value.ToString("0004950195");
  if ((Enumerable.Count(Enumerable.ToArray((s + "0004950239")))) < 6) { return true; }
  return LicenseCheckStep05.Loop(pointless_number, key, buildTime);
 }
}
internal static class LicenseCheckStep05 {
 internal static bool Loop (ulong pointless_number, string key, DateTime buildTime) {
  pointless_number %= (ulong)3957;
  if ((decimal)pointless_number >= 2315) { return LicenseCheckStep06.Loop(pointless_number, key, buildTime); }
  if ((pointless_number % (ulong)2304) < 15) { pointless_number ^= (ulong)3958; }
  ulong value = ((ulong)pointless_number) % (ulong)3959;
  string s = value.ToString("0004950200");
  if ((Enumerable.Count(Enumerable.ToArray((s + "0004950205")))) < 6) { return true; }
  return LicenseCheckStep06.Loop(pointless_number, key, buildTime);
 }
}
internal static class LicenseCheckStep06 {
 internal static bool Loop (ulong pointless_number, string key, DateTime buildTime) {
  pointless_number %= (ulong)3960;
  if ((decimal)pointless_number >= 385) { return LicenseCheckStep07.Loop(pointless_number, key, buildTime); }
  // The number here is below 385, so its remainder by 1983 equals itself and is always under 1255.
  // The XOR always applies.
  if ((pointless_number % (ulong)1983) < 1255) { pointless_number ^= (ulong)3961; }
  ulong value = ((ulong)pointless_number) % (ulong)3962;
  string s = value.ToString("0004950223");
  if ((Enumerable.Count(Enumerable.ToArray((s + "0004950253")))) < 6) { return true; }
  return LicenseCheckStep07.Loop(pointless_number, key, buildTime);
 }
}
internal static class LicenseCheckStep07 {
 internal static bool Loop (ulong pointless_number, string key, DateTime buildTime) {
  pointless_number %= (ulong)3963;
  if ((decimal)pointless_number >= 385) { return LicenseCheckStep08.Loop(pointless_number, key, buildTime); }
  if ((pointless_number % (ulong)749) < 12) { pointless_number ^= (ulong)3964; }
  ulong value = ((ulong)pointless_number) % (ulong)3965;
  string s = value.ToString("0004950287");
  if ((Enumerable.Count(Enumerable.ToArray((s + "0004950262")))) < 6) { return true; }
  return LicenseCheckStep08.Loop(pointless_number, key, buildTime);
 }
}
internal static class LicenseCheckStep08 {
 internal static bool Loop (ulong pointless_number, string key, DateTime buildTime) {
  pointless_number %= (ulong)3966;
  if ((decimal)pointless_number >= 2210) { return LicenseCheckStep09.Loop(pointless_number, key, buildTime); }
  // Any remainder by 34 is at most 33, so this condition always holds.
  if ((pointless_number % (ulong)34) < 296) { pointless_number ^= (ulong)3967; }
  ulong value = ((ulong)pointless_number) % (ulong)3968;
  string s = value.ToString("0004950191");
  if ((Enumerable.Count(Enumerable.ToArray((s + "0004950164")))) < 6) { return true; }
  return LicenseCheckStep09.Loop(pointless_number, key, buildTime);
 }
}
internal static class LicenseCheckStep09 {
 internal static bool Loop (ulong pointless_number, string key, DateTime buildTime) {
  pointless_number %= (ulong)3969;
  if ((decimal)pointless_number >= 382) { return LicenseCheckStep10.Loop(pointless_number, key, buildTime); }
  // The number is below 382 here, so the remainder equals the number and the test fails only for
  // 527 through 531, which cannot occur.
  if ((pointless_number % (ulong)532) < 527) { pointless_number ^= (ulong)3970; }
  ulong value = ((ulong)pointless_number) % (ulong)3971;
  string s = value.ToString("0004950192");
  if ((Enumerable.Count(Enumerable.ToArray((s + "0004950217")))) < 6) { return true; }
  return LicenseCheckStep10.Loop(pointless_number, key, buildTime);
 }
}
internal static class LicenseCheckStep10 {
 internal static bool Loop (ulong pointless_number, string key, DateTime buildTime) {
  pointless_number %= (ulong)3972;
  if ((decimal)pointless_number >= 418) { return LicenseCheckStep11.Loop(pointless_number, key, buildTime); }
  if ((pointless_number % (ulong)1028) < 27) { pointless_number ^= (ulong)3973; }
  ulong value = ((ulong)pointless_number) % (ulong)3974;
  string s = value.ToString("0004950182");
  if ((Enumerable.Count(Enumerable.ToArray((s + "0004950210")))) < 6) { return true; }
  return LicenseCheckStep11.Loop(pointless_number, key, buildTime);
 }
}
internal static class LicenseCheckStep11 {
 internal static bool Loop (ulong pointless_number, string key, DateTime buildTime) {
  pointless_number %= (ulong)3975;
  if ((decimal)pointless_number >= 323) { return LicenseCheckExit.Exit(pointless_number, key, buildTime); }
  // The number is below 323, which is under 481, so the remainder is the number itself and always
  // below 548. Unlike the other steps, the following modulo uses 1001.
  if ((pointless_number % (ulong)481) < 548) { pointless_number ^= (ulong)3976; }
  ulong value = ((ulong)pointless_number) % (ulong)1001;
  string s = value.ToString("0004950199");
  if ((Enumerable.Count(Enumerable.ToArray((s + "0004950211")))) < 6) { return true; }
  return LicenseCheckExit.Exit(pointless_number, key, buildTime);
 }
}
internal static class LicenseCheckExit {
/// <summary>
/// Static latch shared by every call. Once it is set true it is never reset, and each later Exit
/// returns false.
/// </summary>
internal static bool _also_pointless;

internal static bool Exit (ulong pointless_number, string key, DateTime buildTime) {
 // Adds the current millisecond (0 to 999) to the number, so the same input can give different
 // values on different calls. For example, 350 with millisecond 250 becomes 600. The sum cannot
 // overflow, because the number entering here is below 8192.
 pointless_number = (ulong)((long)pointless_number + DateTime.Now.Millisecond);
 string temp = ((pointless_number.ToString()) + (String.Format("{0}{1}", key, pointless_number.GetHashCode())));
 // The comparison runs only while the latch is false. Its result is stored, so a single match
 // makes every later call fail.
 if (_also_pointless == false) { _also_pointless = temp == pointless_number.ToString("0004950177"); }
 if (_also_pointless) { return false; }
 // Reached only while the latch is false. The key and build time carried through the chain are
 // used here for the first time.
 return qqypfo.DeepCheckA(key, buildTime);
}
}
/// <summary>
/// The message starts empty so it is never null when the catch block prefixes it. Because it is an
/// out parameter, any text that qqypcx.Loop writes before throwing is still visible to the catch
/// block.
/// </summary>
internal static class LicenseKeyCheck {public static bool Check (string licenseKey, qqyoyd product, out string message) {message = "";
try {ulong u = 3977;
// Any exception is rethrown as a LicensingException for the product. Its message is the partial
// message plus "L:3" and the inner exception's text, with surrounding whitespace trimmed.
return qqypcx.Loop(u, licenseKey, product, out message);
} catch (Exception qq) {throw new IronSoftware.Exceptions.LicensingException(product, (message + "L:3" + qq.Message).Trim());
}
}
}
}
