/*
 * Parses a keyed text entry into a name and a value, runs byte data through a padded block cipher
 * with Base64 or a caller-supplied text encoding around it, and deep-copies object graphs by
 * reflection. KeyedEntry.Parse splits its input at a separator character and passes the remainder
 * to gfvfza.libtjj. Every public method of BlockCipherHelper goes through Process, which builds a
 * fresh cipher over one shared engine and padding. ObjectCloner recurses through array elements
 * and through the declared fields at each level of the inheritance chain.
 */
using System;
using System.Reflection;
using System.Text;
using Babel.Licensing;
namespace AlleNo.Extensions
{
  internal sealed class KeyedEntry
  {
    private string name;
    private gfvfza entryValue;
    /// <summary>
    /// Both setters clear this, so it never goes on describing an earlier name or value.
    /// </summary>
    private string cachedText;

    internal KeyedEntry()
    {
    }

    public string Name
    {
      set
      {
        this.name = value;
        this.cachedText = (string) null;
      }
    }
    public gfvfza Value
    {
      get
      {
        return this.entryValue;
      }
      set
      {
        this.entryValue = value;
        this.cachedText = (string) null;
      }
    }
    /// <summary>
    /// Null, empty and separator-less input each throw before an entry is returned; the name is
    /// trimmed but the value text is passed on untrimmed.
    /// </summary>
    public static KeyedEntry Parse(string text)
    {
      if (text == null)
        throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 63078), gfviii.cnjjhw(1067)));
      if (text.Length == 0)
        throw new ArgumentException(gfvgif.fmuscf(gfviil.cnjjig("", 62382), gfviii.cnjjhw(1068)));
      KeyedEntry entry = new KeyedEntry();
      int separatorIndex = text.IndexOf((char) gfviii.cnjjhw(60));
      if (separatorIndex == -1)
        throw new ArgumentException(gfvgif.fmuscf(gfviil.cnjjig("", 61702), gfviii.cnjjhw(1069)));
      entry.Name = text.Substring(gfviii.cnjjhw(1), separatorIndex).Trim();
      entry.Value = gfvfza.libtjj(text.Substring(separatorIndex + gfviii.cnjjhw(0)));
      return entry;
    }
  }
  internal sealed class BlockCipherHelper
  {
    private readonly Encoding encoding;
    private readonly gfvgca engine;
    private gfvgdj cipher;
    private gfvgdi padding;
    public BlockCipherHelper()
    {
      this.engine = (gfvgca) new gfvgdn();
      this.padding = new gfvgdk();
      this.encoding = Encoding.UTF8;
    }
    public string EncryptString(string text, byte[] key)
    {
      // The string is turned into UTF-8 bytes before Process, and the result comes back as Base64,
      // which DecryptString expects as input.
      return Convert.ToBase64String(this.Process(gfviii.cnjjhw(0) != 0, this.encoding.GetBytes(text), key));
    }
    public string EncryptString(string text, byte[] key, IEncoding textEncoding)
    {
      string encoded = textEncoding.Encode(this.Process(gfviii.cnjjhw(0) != 0, this.encoding.GetBytes(text), key));
      return encoded;
    }
    public byte[] Encrypt(byte[] data, byte[] key)
    {
      return this.Process(gfviii.cnjjhw(0) != 0, data, key);
    }
    public string DecryptString(string text, byte[] key)
    {
      byte[] data = this.Process(gfviii.cnjjhw(1) != 0, Convert.FromBase64String(text), key);
      // Process output is turned back into text with the same UTF-8 encoding that was used on the
      // way in.
      return this.encoding.GetString(data, gfviii.cnjjhw(1), data.Length);
    }
    public string DecryptString(string text, byte[] key, IEncoding textEncoding)
    {
      byte[] numArray = this.Process(gfviii.cnjjhw(1) != 0, textEncoding.Decode(text), key);
      return this.encoding.GetString(numArray, gfviii.cnjjhw(1), numArray.Length);
    }
    public byte[] Decrypt(byte[] data, byte[] key)
    {
      return this.Process(gfviii.cnjjhw(1) != 0, data, key);
    }
    private byte[] Process(bool forEncryption, byte[] data, byte[] key)
    {
      try
      {
        // A new wrapper is built on every call around the shared engine, so no state from an
        // earlier call carries over; the constructor sets padding, so the padded form is the one
        // chosen.
        this.cipher = this.padding == null ? new gfvgdj(this.engine) : new gfvgdj(this.engine, this.padding);
        this.cipher.pwmrxt(forEncryption, new gfvgcy(key));
        return this.cipher.pwmrxy(data);
      }
      catch (gfvgbx ex)
      {
        // Only the message of the gfvgbx is kept, and callers see an InvalidOperationException
        // instead.
        throw new System.InvalidOperationException(ex.Message);
      }
    }
  }
  internal static class ObjectCloner
  {
    public static T DeepClone<T>(T source)
    {
      // Only the top-level argument rejects null; nested nulls are returned as null by
      // CloneObject.
      if ((object) source == null)
        throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 59163), gfviii.cnjjhw(1070)));
      return (T) ObjectCloner.CloneObject((object) source);
    }
    private static object CloneObject(object source)
    {
      if (source == null)
        return (object) null;
      Type type = source.GetType();
      // These are immutable, so the clone shares the same instance.
      if (type.IsPrimitive || type.IsEnum || type == typeof (string))
        return source;
      if (type.IsArray)
      {
        Type elementType = type.GetElementType();
        Array sourceArray = source as Array;
        // The copy gets the same element type and length, and each element is cloned in turn, so
        // an int[] holding 1 and 2 yields a new array holding 1 and 2.
        Array copy = Array.CreateInstance(elementType, sourceArray.Length);
        for (int index = 0; index < sourceArray.Length; ++index)
          copy.SetValue(ObjectCloner.CloneObject(sourceArray.GetValue(index)), index);
        return copy;
      }
      if (!type.IsClass && !type.IsValueType)
        return source;
      // For a class this needs a public parameterless constructor; a value type always gets a
      // default instance.
      object clone = Activator.CreateInstance(source.GetType());
      for (Type declaring = type; declaring != null; declaring = declaring.BaseType)
      {
        // DeclaredOnly limits each pass to the fields declared at that level, so the walk up
        // through BaseType reads each field once.
        FieldInfo[] fields = declaring.GetFields((BindingFlags) gfviii.cnjjhw(101) | BindingFlags.DeclaredOnly);
        for (int index = 0; index < fields.Length; ++index)
        {
          FieldInfo field = fields[index];
          object fieldValue = field.GetValue(source);
          // Null fields are not written, so the clone keeps whatever its constructor left in them.
          if (fieldValue != null)
            field.SetValue(clone, ObjectCloner.CloneObject(fieldValue));
        }
      }
      return clone;
    }
  }
}
