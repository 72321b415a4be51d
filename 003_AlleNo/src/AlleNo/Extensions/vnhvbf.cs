/*
 * Holds one row for Azure Table Storage, pairing the four properties that ITableEntity requires
 * (partition key, row key, timestamp and ETag) with four Phase1 values. Each property is a plain
 * get/set over its own private backing field. The table client reads and writes the public
 * properties by name, so renaming one changes the stored column.
 */
using System;
using Azure;
using Azure.Data.Tables;

namespace AlleNo.Extensions
{
    internal class vnhvbf : ITableEntity
    {
        private string mkscxy;

        private string mkscxz;

        private DateTimeOffset? mkscya;

        /// <summary>
        /// Keeps the ETag the service returned, which conditional updates compare against the
        /// stored row.
        /// </summary>
        private ETag mkscyb;

        private int mkscyc;

        private int mkscyd;

        private int mkscye;

        private string mkscyf;

        public string PartitionKey
        {
            get
            {
                return mkscxy;
            }
            set
            {
                mkscxy = value;
            }
        }

        public string RowKey
        {
            get
            {
                return mkscxz;
            }
            set
            {
                mkscxz = value;
            }
        }

        public DateTimeOffset? Timestamp
        {
            get
            {
                return mkscya;
            }
            set
            {
                mkscya = value;
            }
        }

        public ETag ETag
        {
            get
            {
                return mkscyb;
            }
            set
            {
                mkscyb = value;
            }
        }

        /// <summary>
        /// The Phase1 flags are stored as int rather than bool, so any integer can be written and
        /// nothing here limits them to 0 or 1.
        /// </summary>
        public int Phase1IsDebug
        {
            get
            {
                return mkscyc;
            }
            set
            {
                mkscyc = value;
            }
        }

        public int Phase1HasIronSoftware
        {
            get
            {
                return mkscyd;
            }
            set
            {
                mkscyd = value;
            }
        }

        public int Phase1LicenseCount
        {
            get
            {
                return mkscye;
            }
            set
            {
                mkscye = value;
            }
        }

        /// <summary>
        /// Stays null until set, and no length or content check happens here.
        /// </summary>
        public string Phase1LicenseFile
        {
            get
            {
                return mkscyf;
            }
            set
            {
                mkscyf = value;
            }
        }
    }
}
