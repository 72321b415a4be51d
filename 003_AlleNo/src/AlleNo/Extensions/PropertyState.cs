/*
 * Models one node in a doubly linked chain of property states, tagged with a parent kind and an
 * optional annotation. Most queries branch on the node's runtime subtype or its parent kind, then
 * read that subtype's own fields. Access checks find the owning PropertyInstance, which is either
 * the node itself or its preceding owner, and ask it about assembly visibility.
 */
using System.Reflection;

namespace AlleNo.Extensions
{
	internal abstract class PropertyState
	{
		private PropertyParent parent;
		private PropertyAnnotation annotation;
		public Asset asset;
		public PropertyOwner preceding;
		/// <summary>
		/// The previous and next links form the chain that FindPreceding walks.
		/// </summary>
		public PropertyState previous;
		public PropertyState next;
		/// <summary>
		/// Searches forward starting at next, not at this node, and returns the first node whose
		/// instruction mask shares any bit with access; it returns null when the chain ends without
		/// a match.
		/// </summary>
		public PropertyState FindPreceding(AccessPermission access)
		{
			PropertyState precedingProperty = next;
			while (precedingProperty != null)
			{
				if (((long)access & (long)precedingProperty.GetInstruction()) != 0)
				{
					return precedingProperty;
				}

				precedingProperty = precedingProperty.next;
			}

			return null;
		}

		public PropertyAnnotation GetAnnotation()
		{
			return annotation;
		}

		public void SetAnnotation(PropertyAnnotation annotation)
		{
			this.annotation = annotation;
		}

		public PropertyParent GetParent()
		{
			return parent;
		}

		public void SetParent(PropertyParent parent)
		{
			this.parent = parent;
		}

		public AccessPermission GetInstruction()
		{
			// The mask depends only on the parent kind, which is masked and used as a shift count.
			return (AccessPermission)(long)(IntConstants.Get(0) << ((int)parent & IntConstants.Get(311)));
		}

		public PropertySignature GetSignature()
		{
			PropertyAccessor accessor = this as PropertyAccessor;
			if (accessor != null)
			{
				return accessor.signature;
			}

			PropertyData data = this as PropertyData;
			if (data != null)
			{
				return data.GetSignature();
			}

			Property property = this as Property;
			if (property != null)
			{
				return property.signature;
			}

			return null;
		}

		public bool IsContextDependent
		{
			get
			{
				PropertyData data = this as PropertyData;
				if (data != null)
				{
					return data.context;
				}

				Property property = this as Property;
				if (property != null)
				{
					return property.context;
				}

				PropertyAccessor accessor = this as PropertyAccessor;
				if (accessor != null)
				{
					return accessor.context;
				}

				// A plain PropertyInstance has no context field, so being an instance is itself
				// the answer.
				return this is PropertyInstance;
			}
		}

		private Assembly GetAssembly()
		{
			// For these kinds, preceding or this must really be a PropertyInstance, or the cast
			// throws InvalidCastException.
			switch ((int)parent - IntConstants.Get(0))
			{
				case 1:
				case 2:
				case 4:
				case 5:
				case 6:
					return ((PropertyInstance)preceding).assembly;
				case 0:
					return ((PropertyInstance)this).assembly;
				default:
					return null;
			}
		}

		private bool IsVisibleTo(Assembly assembly)
		{
			switch ((int)parent - IntConstants.Get(0))
			{
				case 1:
				case 2:
				case 4:
				case 5:
				case 6:
					return ((PropertyInstance)preceding).GrantsAccessTo(assembly);
				case 0:
					return ((PropertyInstance)this).GrantsAccessTo(assembly);
				default:
					return IntConstants.Get(1) != 0;
			}
		}

		public bool CanAccess(PropertyState other)
		{
			Assembly assembly = GetAssembly();
			// Two nodes without an assembly also compare equal here; otherwise the other node's
			// owner decides whether this assembly may see it.
			if (assembly == other.GetAssembly())
			{
				return IntConstants.Get(0) != 0;
			}
			return other.IsVisibleTo(assembly);
		}

		public bool Skip()
		{
			PropertyParent kind = parent;
			if ((int)kind == IntConstants.Get(23))
			{
				return ((Property)this).skip;
			}

			// The unsigned cast turns kinds below the lower bound into large values, so one
			// comparison checks a closed range.
			if ((uint)((int)kind - IntConstants.Get(3)) <= (uint)IntConstants.Get(0))
			{
				return ((PropertyAccessor)this).skip;
			}

			return IntConstants.Get(1) != 0;
		}

		public bool Do()
		{
			PropertyParent kind = parent;
			if ((uint)((int)kind - IntConstants.Get(3)) <= (uint)IntConstants.Get(0))
			{
				return ((PropertyAccessor)this).active;
			}

			if ((int)kind == IntConstants.Get(23))
			{
				// A Property without a link falls back to a fixed flag.
				PropertyLink link = ((Property)this).link;
				if (link != null)
				{
					return link.active;
				}
				return IntConstants.Get(1) != 0;
			}

			return IntConstants.Get(0) != 0;
		}

		public bool IsActive()
		{
			// Only links evaluate; every other node yields a constant.
			PropertyLink link = this as PropertyLink;
			if (link != null)
			{
				return link.Evaluate();
			}
			return IntConstants.Get(0) != 0;
		}
	}
}
