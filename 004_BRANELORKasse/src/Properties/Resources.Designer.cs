namespace BRANELOR.Kasse.Properties
{
    /// <summary>
    /// Strongly typed access to the images and texts of Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BRANELOR.Kasse.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap abmelden
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("abmelden", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap cart
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cart", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap power
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("power", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap products
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("products", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap settings
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("settings", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap user
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("user", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap progressGrey
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("progressGrey", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Abbrechen
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Abbrechen", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap product_placeholder
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("product_placeholder", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap darkGreyL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("darkGreyL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap darkGreyM
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("darkGreyM", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap darkGreyO
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("darkGreyO", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap darkGreyOL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("darkGreyOL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap darkGreyOR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("darkGreyOR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap darkGreyR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("darkGreyR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap darkGreyU
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("darkGreyU", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap darkGreyUL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("darkGreyUL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap darkGreyUR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("darkGreyUR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap greenInsetL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("greenInsetL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap greenInsetM
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("greenInsetM", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap greenInsetO
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("greenInsetO", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap greenInsetOL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("greenInsetOL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap greenInsetOR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("greenInsetOR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap greenInsetR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("greenInsetR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap greenInsetU
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("greenInsetU", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap greenInsetUL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("greenInsetUL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap greenInsetUR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("greenInsetUR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap insetL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("insetL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap insetM
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("insetM", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap insetO
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("insetO", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap insetOL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("insetOL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap insetOR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("insetOR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap insetR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("insetR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap insetU
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("insetU", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap insetUL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("insetUL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap insetUR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("insetUR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap lightGreyL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("lightGreyL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap lightGreyM
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("lightGreyM", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap lightGreyO
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("lightGreyO", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap lightGreyOL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("lightGreyOL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap lightGreyOR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("lightGreyOR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap lightGreyR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("lightGreyR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap lightGreyU
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("lightGreyU", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap lightGreyUL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("lightGreyUL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap lightGreyUR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("lightGreyUR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap redL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("redL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap redM
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("redM", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap redO
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("redO", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap redOL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("redOL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap redOR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("redOR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap redR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("redR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap redU
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("redU", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap redUL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("redUL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap redUR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("redUR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap whiteL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("whiteL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap whiteM
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("whiteM", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap whiteO
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("whiteO", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap whiteOL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("whiteOL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap whiteOR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("whiteOR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap whiteR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("whiteR", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap whiteU
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("whiteU", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap whiteUL
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("whiteUL", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap whiteUR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("whiteUR", resourceCulture))); }
        }

        internal static string MainForm_MainForm_Bereit
        {
            get { return ResourceManager.GetString("MainForm_MainForm_Bereit", resourceCulture); }
        }

        internal static string MainForm_MainForm_Angemeldet_als___
        {
            get { return ResourceManager.GetString("MainForm_MainForm_Angemeldet_als___", resourceCulture); }
        }

        internal static string MainMenuPanel_MainMenuPanel___________________Anmeldung
        {
            get { return ResourceManager.GetString("MainMenuPanel_MainMenuPanel___________________Anmeldung", resourceCulture); }
        }

        internal static string MainMenuPanel_MainMenuPanel___________________Ausschalten
        {
            get { return ResourceManager.GetString("MainMenuPanel_MainMenuPanel___________________Ausschalten", resourceCulture); }
        }

        internal static string MainMenuPanel_MainMenuPanel___________________Kasse
        {
            get { return ResourceManager.GetString("MainMenuPanel_MainMenuPanel___________________Kasse", resourceCulture); }
        }

        internal static string MainMenuPanel_MainMenuPanel___________________Kundenverwaltung
        {
            get { return ResourceManager.GetString("MainMenuPanel_MainMenuPanel___________________Kundenverwaltung", resourceCulture); }
        }

        internal static string MainMenuPanel_MainMenuPanel___________________Produktverwaltung
        {
            get { return ResourceManager.GetString("MainMenuPanel_MainMenuPanel___________________Produktverwaltung", resourceCulture); }
        }

        internal static string KasseMenuPanel_Reset_____________Kaufart
        {
            get { return ResourceManager.GetString("KasseMenuPanel_Reset_____________Kaufart", resourceCulture); }
        }

        internal static string KasseMenuPanel_Reset_____________Produkt
        {
            get { return ResourceManager.GetString("KasseMenuPanel_Reset_____________Produkt", resourceCulture); }
        }

        internal static string KasseMenuPanel_Reset_____________Menge_Portion
        {
            get { return ResourceManager.GetString("KasseMenuPanel_Reset_____________Menge_Portion", resourceCulture); }
        }

        internal static string KasseMenuPanel_Reset_____________Zahlung
        {
            get { return ResourceManager.GetString("KasseMenuPanel_Reset_____________Zahlung", resourceCulture); }
        }

        internal static string KasseMenuPanel_Reset_____________Bestätigung_Bon_Druck
        {
            get { return ResourceManager.GetString("KasseMenuPanel_Reset_____________Bestätigung_Bon_Druck", resourceCulture); }
        }

        internal static string KassenStartPanel_KassenStartPanel_Gastkauf
        {
            get { return ResourceManager.GetString("KassenStartPanel_KassenStartPanel_Gastkauf", resourceCulture); }
        }

        internal static string KassenStartPanel_KassenStartPanel_Gastbestellung
        {
            get { return ResourceManager.GetString("KassenStartPanel_KassenStartPanel_Gastbestellung", resourceCulture); }
        }
    }
}
