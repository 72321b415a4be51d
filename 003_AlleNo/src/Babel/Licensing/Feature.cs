/*
 * Holds one license feature: id, name, description, optional expiry, and two byte arrays. Every
 * property getter first calls Notify, passing the feature's name and a message string to each
 * attached listener. Setters and constructors never notify. Listeners are kept in a list that the
 * feature owns.
 */
using System;
using System.Collections.Generic;
using AlleNo.Extensions;

namespace Babel.Licensing
{
	internal class Feature : IObservableObject
	{
		public virtual IEnumerable<IObjectListener> Listeners
		{
			get
			{
				return this.listeners;
			}
		}

		public virtual string Id
		{
			get
			{
				// The first argument is always the feature name, even when another property is
				// being read.
				this.Notify(new object[]
				{
					this.name,
					qqyoen.nqiuyv(qqytdy.bvtfwe(73943), qqytdz.bvtfwh(1137))
				});
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public virtual string Name
		{
			get
			{
				this.Notify(new object[]
				{
					this.name,
					qqyoen.nqiuyv(qqytdy.bvtfwe(74030), qqytdz.bvtfwh(1464))
				});
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public virtual string Description
		{
			get
			{
				this.Notify(new object[]
				{
					this.name,
					qqyoen.nqiuyv(qqytdy.bvtfwe(74043), qqytdz.bvtfwh(1465))
				});
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}

		public virtual DateTime? ExpireDate
		{
			get
			{
				this.Notify(new object[]
				{
					this.name,
					qqyoen.nqiuyv(qqytdy.bvtfwe(74013), qqytdz.bvtfwh(1466))
				});
				return this.expireDate;
			}
			set
			{
				this.expireDate = value;
			}
		}

		public virtual byte[] Data
		{
			get
			{
				this.Notify(new object[]
				{
					this.name,
					qqyoen.nqiuyv(qqytdy.bvtfwe(74108), qqytdz.bvtfwh(1467))
				});
				// The stored array itself is returned, so changes made by the caller alter this
				// feature.
				return this.data;
			}
			set
			{
				this.data = value;
			}
		}

		public virtual byte[] Key
		{
			get
			{
				this.Notify(new object[]
				{
					this.name,
					qqyoen.nqiuyv(qqytdy.bvtfwe(74057), qqytdz.bvtfwh(1468))
				});
				return this.key;
			}
			set
			{
				this.key = value;
			}
		}

		/// <summary>
		/// Leaves the name null, which the public constructors never allow.
		/// </summary>
		protected Feature()
		{
		}

		public Feature(string name) : this()
		{
			if (name == null)
			{
				throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(74051), qqytdz.bvtfwh(1469)));
			}
			this.name = name;
		}

		public Feature(string name, byte[] data) : this()
		{
			if (name == null)
			{
				throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(74064), qqytdz.bvtfwh(1470)));
			}
			bool flag = data == null;
			if (flag)
			{
				throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(74157), qqytdz.bvtfwh(1471)));
			}
			this.name = name;
			this.data = data;
		}

		/// <summary>
		/// The copy starts with an empty listener list, because listeners are not copied.
		/// </summary>
		public Feature(Feature other)
		{
			bool flag = other == null;
			if (flag)
			{
				throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(74170), qqytdz.bvtfwh(53)));
			}
			this.id = other.id;
			this.name = other.name;
			this.description = other.description;
			this.expireDate = other.expireDate;
			if (other.data != null)
			{
				// Cloning gives the copy its own bytes, so later edits to either array don't reach
				// the other.
				this.data = (byte[])other.data.Clone();
			}
			if (other.key != null)
			{
				this.key = (byte[])other.key.Clone();
			}
		}

		public virtual void Attach(IObjectListener listener)
		{
			bool flag = listener == null;
			if (flag)
			{
				throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(74122), qqytdz.bvtfwh(1472)));
			}
			// Duplicates are allowed, and a listener added twice receives each notification twice.
			this.listeners.Add(listener);
		}

		public virtual void Detach(IObjectListener listener)
		{
			bool flag = listener == null;
			if (flag)
			{
				throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(74131), qqytdz.bvtfwh(1473)));
			}
			// List.Remove removes only the first matching entry and does nothing if the listener
			// is absent.
			this.listeners.Remove(listener);
		}

		public virtual void Notify(params object[] args)
		{
			// Update must not attach or detach listeners, because changing a List while it is
			// being enumerated throws InvalidOperationException.
			foreach (IObjectListener objectListener in this.listeners)
			{
				objectListener.Update(this, args);
			}
		}

		private List<IObjectListener> listeners = new List<IObjectListener>();

		private string id;

		private string name;

		private string description;

		private DateTime? expireDate;

		private byte[] data;

		private byte[] key;
	}
}
