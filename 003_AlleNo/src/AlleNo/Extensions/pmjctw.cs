/*
 * Holds a key given to the constructor and eight strings, each filled from pmjcxa.qwfbnk with a
 * fixed integer, and exposes them as properties alongside the defining assembly and the current
 * UTC time. Five of the strings can be replaced through setters, while three are readonly. A
 * static helper maps one set of negative codes to another.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions;

internal class pmjctw : pmjcve
{
    private string _key;

    /// <summary>
    /// Returns the assembly that defines pmjctw, not the caller's assembly.
    /// </summary>
    public Assembly umvyyc => typeof(pmjctw).Assembly;

    /// <summary>
    /// Reads the clock on every access, so two reads can differ.
    /// </summary>
    public DateTime umvyyd => DateTime.UtcNow;

    public string umvyye
    {
        get { return _key; }
        set
        {
            _key = value;
        }
    }

    private string _text1 = pmjcxa.qwfbnk(7256);

    public string umvyyf
    {
        get { return _text1; }
        set
        {
            _text1 = value;
        }
    }

    private string _text2 = pmjcxa.qwfbnk(7243);

    public string umvyyg
    {
        get { return _text2; }
        set
        {
            _text2 = value;
        }
    }

    private string _text3 = pmjcxa.qwfbnk(7187);

    public string umvyyh
    {
        get { return _text3; }
        set
        {
            _text3 = value;
        }
    }

    private string _text4 = pmjcxa.qwfbnk(7178);

    public string umvyyi
    {
        get { return _text4; }
        set
        {
            _text4 = value;
        }
    }

    /// <summary>
    /// Readonly, so this value cannot change after construction.
    /// </summary>
    private readonly string _text5 = pmjcxa.qwfbnk(7223);

    public string umvyyj => _text5;

    private readonly string _text6 = pmjcxa.qwfbnk(7205);

    public string umvyyk => _text6;

    private readonly string _text7 = pmjcxa.qwfbnk(7367);

    public string umvyyl => _text7;

    private string _text8 = pmjcxa.qwfbnk(7412);

    public string umvyym
    {
        get { return _text8; }
        set
        {
            _text8 = value;
        }
    }

    /// <summary>
    /// The key is stored as given, with no null or empty check.
    /// </summary>
    public pmjctw(string key)
    {
        this.umvyye = key;
    }

    /// <summary>
    /// Maps seven listed codes to fixed results, for example -88 gives -49, and any other code,
    /// including 0, gives -1.
    /// </summary>
    internal static int chhaqm(int code)
    {
        switch (code)
        {
            case -88:
                return -49;
            case -92:
                return -50;
            case -91:
                return -56;
            case -87:
                return -55;
            case -86:
                return -7;
            case -81:
                return -15;
            case -80:
                return -60;
            default:
                return -1;
        }
    }
}
