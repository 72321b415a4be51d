/*
 * Holds the parsed configuration. tyackq reads a JSON file into a qqyozf, whose array holds qqyozg
 * entries; rndlin in qqyozh chooses among them. Each entry carries a name, a version prefix,
 * several string lists and a flag.
 */
using System;
using System.IO;

namespace AlleNo.Extensions
{
    internal sealed class qqyozf
    {
        /// <summary>
        /// Loads and parses a JSON configuration file.
        /// </summary>
        public static qqyozf tyackq(string path)
        {
            if (!File.Exists(path))
            {
                throw new Exception(FilePath.qqyoag + path + FilePath.qqyoah);
            }
            var
            json = File.ReadAllText(path);

            return qqyqlc.fdlhev<qqyozf>(json)!;
        }

        /// <summary>
        /// Array order matters: rndlin returns the first entry that matches, so an earlier entry
        /// wins over a later one with the same name.
        /// </summary>
        [qqyqln("configurations")]
        public qqyozg[] hptnug
        {
            get { return configurations; }
            set { configurations = value; }
        }
        /// <summary>
        /// Starts as an empty array, so the getter returns a non-null array until a null is
        /// assigned.
        /// </summary>
        private qqyozg[]
        configurations = new qqyozg[0];
    }

    internal sealed class qqyozg
    {
        private string?
        name;

        [qqyqln("name")]
        public string?
        Name
        {
            get { return name; }
            set { name = value; }
        }

        private string?
        version;

        /// <summary>
        /// rndlin compares this, lowercased and trimmed, as a prefix of the platform version; an
        /// entry whose value is blank is picked only as a same-name fallback.
        /// </summary>
        [qqyqln("version")]
        public string?
        lwqjwb
        {
            get { return version; }
            set { version = value; }
        }

        private string[]?
        install = new string[0];

        [qqyqln("install")]
        public string[]?
        lwqjwc
        {
            get { return install; }
            set { install = value; }
        }

        private bool
        supported = true;

        [qqyqln("supported")]
        public bool
        lwqjwd
        {
            get { return supported; }
            set { supported = value; }
        }

        private string?[]?
        runtime = new string[0];

        [qqyqln("runtime")]
        public string?[]?
        lwqjwe
        {
            get { return runtime; }
            set { runtime = value; }
        }

        private string?[]?
        verify = new string[0];

        [qqyqln("verify")]
        public string?[]?
        lwqjwf
        {
            get { return verify; }
            set { verify = value; }
        }

    }
}
