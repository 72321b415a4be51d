namespace IronXL.Extensions
{
    /// <summary>
    /// The constructor fills the general and three gatherer option sets. Key and Additional start
    /// null and IsFlagged starts false.
    /// </summary>
    internal sealed class ReportOptions
    {
        private GeneralOptions _general;
        private yexmyv _primaryOptions;
        private yexmyw _secondaryOptions;
        private yexmyx _tertiaryOptions;
        private string _key;
        private yexnaw _additional;
        private bool _isFlagged;
        public GeneralOptions General { get => _general; set => _general = value; }

        public yexmyv PrimaryOptions { get => _primaryOptions; set => _primaryOptions = value; }

        public yexmyw SecondaryOptions { get => _secondaryOptions; set => _secondaryOptions = value; }

        public yexmyx TertiaryOptions { get => _tertiaryOptions; set => _tertiaryOptions = value; }

        /// <summary>
        /// A null or empty key turns off the payload transform.
        /// </summary>
        public string Key { get => _key; set => _key = value; }

        public yexnaw Additional { get => _additional; set => _additional = value; }

        /// <summary>
        /// Copied onto both the data set and the envelope. A transformed payload forces it to true
        /// on the data set.
        /// </summary>
        public bool IsFlagged { get => _isFlagged; set => _isFlagged = value; }

        public ReportOptions()
        {
            General = new GeneralOptions();
            PrimaryOptions = new yexmyv();
            SecondaryOptions = new yexmyw();
            TertiaryOptions = new yexmyx();
        }
    }
}
