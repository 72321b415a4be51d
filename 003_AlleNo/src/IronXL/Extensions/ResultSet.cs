using System.Collections.Generic;

namespace IronXL.Extensions
{
    /// <summary>
    /// Holds a value, an error and three entry tables. The tables are created once in the
    /// constructor and never replaced, so callers fill them in place and they are never null.
    /// </summary>
    internal sealed class ResultSet
    {
        private yexmwv _value;
        private System.Exception _error;
        private readonly Dictionary<yexmzd, yexmzc> _primaryEntries;
        private readonly Dictionary<yexmzd, yexmzc> _secondaryEntries;
        private readonly Dictionary<yexmzd, yexmzc> _tertiaryEntries;
        public yexmwv Value { get => _value; set => _value = value; }

        /// <summary>
        /// Error can be written here but never read back.
        /// </summary>
        public System.Exception Error { set => _error = value; }

        public Dictionary<yexmzd, yexmzc> PrimaryEntries => _primaryEntries;

        public Dictionary<yexmzd, yexmzc> SecondaryEntries => _secondaryEntries;

        public Dictionary<yexmzd, yexmzc> TertiaryEntries
        {
            get
            {
                return _tertiaryEntries;
            }
        }

        public ResultSet()
        {
            _primaryEntries = new Dictionary<yexmzd, yexmzc>();
            _secondaryEntries = new Dictionary<yexmzd, yexmzc>();
            _tertiaryEntries = new Dictionary<yexmzd, yexmzc>();
        }
    }
}
