/*
 * Describes one key-container entry: key store, provider name, provider type, container name, key
 * spec and qqyslx flags, each behind a get/set property. The three constructors take a container
 * name, a CspParameters object or every value separately, and none of them copies its arguments
 * into the fields. Equals and GetHashCode ignore the fields entirely.
 */
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
	sealed class qqyslt
	{
		private string keyStore;

		private string providerName;

		/// <summary>
		/// providerType and keySpec are plain ints with no range check; any value set is stored
		/// as-is.
		/// </summary>
		private int providerType;

		private string keyContainerName;

		private int keySpec;

		private qqyslx flags;

		public qqyslt(string keyContainerName, qqyslx flags)
		{
		}

		public qqyslt(CspParameters parameters, qqyslx flags)
		{
		}

		public qqyslt(string keyStore, string providerName, int providerType, string keyContainerName, int keySpec, qqyslx flags)
		{
		}

		public string emhhsw
		{
			get { return keyStore; }
			set { keyStore = value; }
		}

		public string emhhsx
		{
			get { return providerName; }
			set { providerName = value; }
		}

		public int emhhsy
		{
			get { return providerType; }
			set { providerType = value; }
		}

		public string emhhsz
		{
			get { return keyContainerName; }
			set { keyContainerName = value; }
		}

		public int emhhta
		{
			get
			{
				return keySpec;
			}
			set { keySpec = value; }
		}

		public qqyslx emhhtb
		{
			get { return flags; }
			set { flags = value; }
		}

		/// <summary>
		/// The result depends neither on o, which may be null or of another type, nor on any field
		/// of this instance.
		/// </summary>
		public override bool Equals(object o)
		{
			return qqytdz.bvtfwh(1) != 0;
		}

		/// <summary>
		/// Every instance returns the same hash, so in hash-based collections all entries share one
		/// bucket and lookups fall back on Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return qqytdz.bvtfwh(1);
		}
	}
}
