/*
 * Reads named generic URI parser settings from a configuration section and carries them as simple
 * name and options pairs. The collection creates a ParserElement for each "add" entry and keys it
 * by its name, so the string indexer looks entries up by that name. PrivateGenericUriParserOptions
 * stores a name, lowercased with the invariant culture, together with its options.
 */
using System;
using System.Configuration;

namespace AlleNo.Extensions
{
  sealed class	ParserElement : ConfigurationElement
  {
    /// <summary>
    /// Static property descriptors are built once in the static constructor; the instance getters
    /// read values through them, and Properties returns the collection holding both.
    /// </summary>
    private static readonly ConfigurationProperty	prop_name;
    private static readonly ConfigurationProperty	prop_options;
    private static readonly ConfigurationPropertyCollection	props;

    [ConfigurationProperty("name", IsRequired = true, DefaultValue = null, IsKey = true)]
    public string Name { get { return (string) this[prop_name]; } }

    /// <summary>
    /// The attribute and the static descriptor both mark this value required and give
    /// GenericAuthority as its default.
    /// </summary>
    [ConfigurationProperty("genericUriParserOptions", IsRequired = true, DefaultValue = GenericUriParserOptions.GenericAuthority)]
    public GenericUriParserOptions Options { get { return (GenericUriParserOptions) this[prop_options]; } }

    protected override ConfigurationPropertyCollection Properties
    {
      get { return props; }
    }

    /// <summary>
    /// Builds the descriptors before any instance exists; the name descriptor is both required and
    /// the key, which the collection's GetElementKey relies on.
    /// </summary>
    static ParserElement()
    {
      prop_name      = new ConfigurationProperty("name",		typeof(string),                 null, ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);
      prop_options   = new ConfigurationProperty("genericUriParserOptions",	typeof(GenericUriParserOptions), GenericUriParserOptions.GenericAuthority, ConfigurationPropertyOptions.IsRequired);
      props          = new ConfigurationPropertyCollection { prop_name, prop_options };
    }
  }

  [ConfigurationCollection(typeof(ParserElement), AddItemName = ParserElementCollection.AddItemName, ClearItemsName = ParserElementCollection.ClearItemsName, RemoveItemName = ParserElementCollection.RemoveItemName, CollectionType = ConfigurationElementCollectionType.BasicMap)]
  sealed class	ParserElementCollection : ConfigurationElementCollection
  {
    internal const string AddItemName    = "add";
    internal const string ClearItemsName = "clear";
    internal const string RemoveItemName = "remove";

    public ParserElementCollection()
    {
      AddElementName    = AddItemName;
      ClearElementName  = ClearItemsName;
      RemoveElementName = RemoveItemName;
    }

    public override ConfigurationElementCollectionType CollectionType
    {
      // Matches the collection type given in the class attribute.
      get { return ConfigurationElementCollectionType.BasicMap; }
    }

    public    new ParserElement this[int index]
    {
      get { return (ParserElement) base.BaseGet(index); }
    }

    public new ParserElement this[string name]
    {
      get { return (ParserElement) base.BaseGet(name); }
    }

    public int Index(ParserElement ele)
    {
      return BaseIndexOf(ele);
    }

    protected override ConfigurationElement CreateNewElement()
    {
      return new ParserElement();
    }

    /// <summary>
    /// Keys each element by its Name exactly as written in configuration, so the string indexer
    /// matches on that value.
    /// </summary>
    protected override object GetElementKey(ConfigurationElement element)
    {
      return ((ParserElement)element).Name;
    }
  }

  sealed class	PrivateGenericUriParserOptions
  {
    private readonly string			                                name;
    private readonly System.GenericUriParserOptions                     options;

    public PrivateGenericUriParserOptions(string name, System.GenericUriParserOptions options)
    {
      // A null name throws here, and lowercasing makes "Foo" and "FOO" both store the Name "foo".
      this.name       = name.ToLowerInvariant();
      this.options    = options;
    }

    public string		                        Name{ get { return name; } }
    public System.GenericUriParserOptions	GenericUriParserOptions { get { return options; } }
  } // </PrivateGenericUriParserOptions>
} // </UriParsers.cs>
