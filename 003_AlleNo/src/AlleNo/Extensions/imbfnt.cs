/*
 * A mutable imbfpe whose name comes from the constructor. Edition and several text properties
 * start at fixed jichon strings and can be reassigned, while ywkicp, ywkicq and ywkicr are
 * read-only. ywkici reports the assembly that contains imbfnt. ywkicj returns the current UTC time
 * each time it is read, so two reads can differ.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class imbfnt : imbfpe
    {
        public Assembly ywkici => typeof(imbfnt).Assembly;
        /// <summary>
        /// Evaluated on every access, not stored once.
        /// </summary>
        public DateTime ywkicj => DateTime.UtcNow;

        public string ywkick
        {
            get => name;
            set => name = value;
        }

        public string ywkict
        {
            get => edition;
            set => edition = value;
        }

        private string name;
        private string edition;

        public string ywkicl
        {
            get => homeLink;
            set => homeLink = value;
        }

        public string ywkicm
        {
            get => detail;
            set => detail = value;
        }

        public string ywkicn
        {
            get => note;
            set => note = value;
        }

        public string ywkico
        {
            get => extra;
            set => extra = value;
        }

        /// <summary>
        /// These three have no setters, so they keep their initializer values for the life of the
        /// object.
        /// </summary>
        public string ywkicp => supportLink;
        public string ywkicq => contact;
        public string ywkicr => reference;

        public string ywkics
        {
            get => title;
            set => title = value;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so these defaults hold until a
        /// setter replaces them.
        /// </summary>
        private string homeLink = imbfrc.jichon(29405);
        private string detail = imbfrc.jichon(29388);
        private string note = imbfrc.jichon(29353);
        private string extra = imbfrc.jichon(29330);
        private readonly string supportLink = imbfrc.jichon(29315);
        private readonly string contact = imbfrc.jichon(29545);
        private readonly string reference = imbfrc.jichon(29503);
        private string title = imbfrc.jichon(29474);

        public imbfnt(string productName)
        {
            // productName is stored as given, null included, and edition is set to a fixed string.
            ywkick = productName;
            ywkict = imbfrc.jichon(29455);
        }
    }
}
