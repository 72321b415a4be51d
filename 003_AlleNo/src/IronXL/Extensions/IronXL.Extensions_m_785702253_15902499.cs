/*
 * Decodes text stored in encoded form. A single Decoder loads a byte key from an assembly manifest
 * resource, and it gets the resource name from the parameterless crgplb through a delegate.
 * crgplb(text, seed) passes each request to that Decoder, which XORs every character with a key
 * byte chosen by the seed.
 */
using System.Reflection;
using System.Text;


namespace IronXL.Extensions {
  internal sealed class yexnkv {
  /// <summary>
  /// Every decode goes through the one shared Decoder, so its key is loaded only once per process.
  /// </summary>
  public static string crgplb(string text, int seed) {
    return yexnkv.Decoder.Instance.Decode(text, seed);
  }

  /// <summary>
  /// Builds the resource name by XORing each character of a stored string with one computed
  /// constant, walking from the end toward the start.
  /// </summary>
  public static string crgplb() {
    char[] chars = yexryt.qobowp(213386).ToCharArray();
    int index = chars.Length;
    while ((index = index - -(~((-(yexryu.qobowp(2871) - yexryu.qobowp(2872) >> yexryu.qobowp(0)) ^ yexryu.qobowp(2873)) - yexryu.qobowp(2874)) + yexryu.qobowp(2875))) >=
      (~(yexryu.qobowp(2876) << yexryu.qobowp(0) ^ yexryu.qobowp(2877)) >> yexryu.qobowp(3)) - yexryu.qobowp(2878) << yexryu.qobowp(0)) {
      chars[index] = (char)(chars[index] ^
        (yexryu.qobowp(2867) ^ yexryu.qobowp(2868)) + yexryu.qobowp(2869) - yexryu.qobowp(2870));
    }
    return new string(chars);
  }

  public yexnkv() {
  }

  private sealed class Decoder {
    private static readonly yexnkv.ResourceNameProvider resourceName;

    public static readonly yexnkv.Decoder Instance;

    private byte[] key;

    /// <summary>
    /// resourceName must be set before Instance is created, because the private constructor calls
    /// it; reversing these lines would make the constructor call a null delegate.
    /// </summary>
    static Decoder() {
      resourceName = new yexnkv.ResourceNameProvider(yexnkv.crgplb);
      Instance = new yexnkv.Decoder();
    }

    /// <summary>
    /// Reads the key from the resource stream; when the resource is absent, key stays null.
    /// </summary>
    private Decoder() {
      var typeInfo = typeof(yexnkv.Decoder).GetTypeInfo();
      var name = resourceName.Invoke();
      var stream = typeInfo.Assembly.GetManifestResourceStream(name);
      if (stream != null) {
        key = new byte[-~-~yexryu.qobowp(9) << yexryu.qobowp(0)];
        stream.Read(key,
          -(~(yexryu.qobowp(2885) - yexryu.qobowp(2886) + yexryu.qobowp(2887)) << yexryu.qobowp(2)),
          key.Length);
      }
    }

    /// <summary>
    /// Works on a copy of the characters and walks the index downward; each character is XORed with
    /// a key byte picked by masking the seed, combined by OR with the seed itself.
    /// </summary>
    public string Decode(string text, int seed) {
      var length = text.Length;
      var chars = text.ToCharArray();
      var index = length;
      while ((index = index - ~(yexryu.qobowp(2891) ^ yexryu.qobowp(2892))) >=
        ((((yexryu.qobowp(2893) - yexryu.qobowp(2894) ^ yexryu.qobowp(2895)) - yexryu.qobowp(2896) ^ yexryu.qobowp(2897)) << yexryu.qobowp(0)) + yexryu.qobowp(2898) ^ yexryu.qobowp(2899))) {
        chars[index] =
          (char)(chars[index] ^
            (key[seed & (~-(~(yexryu.qobowp(2888) >> yexryu.qobowp(0)) + yexryu.qobowp(2889)) << yexryu.qobowp(0) >> yexryu.qobowp(0) ^ yexryu.qobowp(2890))] |
              seed));
      }
      return new string(chars);
    }
  }

  /// <summary>
  /// Takes no arguments and returns the name of the key resource; the static constructor binds it
  /// to the parameterless crgplb.
  /// </summary>
  private delegate string ResourceNameProvider();
}

}
