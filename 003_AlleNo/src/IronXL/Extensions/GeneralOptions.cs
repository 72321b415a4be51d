using System.Collections.Generic;

namespace IronXL.Extensions
{
    /// <summary>
    /// Every switch starts false and Items starts empty, so an unconfigured instance enables
    /// nothing.
    /// </summary>
    internal sealed class GeneralOptions
    {
        private bool _isFirstEnabled;
        private bool _isSecondEnabled;
        private bool _isThirdEnabled;
        private List<string> _items;
        public bool IsFirstEnabled { get => _isFirstEnabled; set => _isFirstEnabled = value; }

        public bool IsSecondEnabled { get => _isSecondEnabled; set => _isSecondEnabled = value; }

        public bool IsThirdEnabled { get => _isThirdEnabled; set => _isThirdEnabled = value; }

        /// <summary>
        /// The setter accepts null, so readers cannot rely on the list the constructor created.
        /// </summary>
        public List<string> Items { get => _items; set => _items = value; }

        public GeneralOptions()
        {
            this.IsFirstEnabled = false;
            this.IsSecondEnabled = false;
            this.IsThirdEnabled = false;
            this.Items = new List<string>();
        }
    }
}
