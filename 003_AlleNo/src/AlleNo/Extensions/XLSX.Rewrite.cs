/*
 * A list of items and an owner key (pympoo) hand out cursors (esyeff) through pjkkjl. Each cursor
 * walks the items in order. For each item it walks a chain of nodes: the first comes from
 * pymppt.oskivd using the owner and the item's hugvtd, and each later one from vdwuvu(mode) on the
 * previous node. uowlwy moves one node forward and returns false once every item is used up.
 * Callers then read wdgbfs to check the current node, which also refreshes the flags behind
 * wdgbfo, wdgbfp and wdgbfq.
 */
namespace AlleNo.Extensions {
	using System.Collections.Generic;

	internal sealed class pympoo {
		//---------P r o p e r t i e s---------
		private readonly pympru items;

		private readonly pympmz owner;

		private pympru Items {
			get { return items; }
		}

		public pympoo(pympru itemList, pympmz ownerKey) {
			owner = ownerKey;
			items = itemList;
		}

		//---------M e t h o d s---------
		public esyeff pjkkjl(pymprt target, pymppc context,
			int expectedCount, pympok options, pymppu mode,
			pympnv chain)
		{
			// Each call builds a new cursor at item index zero with no current node, so cursors
			// made from one list never share position.
			return new esyeff(owner, Items, target, context, expectedCount, options,
				mode, chain);
		}

		//---------i n t e r n a l---------
		public class esyeff {
			readonly pymppc context;
			readonly pympru items;
			readonly pymprt target;
			readonly pympmz owner;
			readonly int expectedCount;
			readonly pymppu mode;
			readonly pympok options;
			readonly pympnv chain;
			int itemIndex;
			pympph current;
			pymprj currentItem;
			bool primaryFlag;
			bool secondaryFlag;
			bool chainDiffers;

			public esyeff(pympmz ownerKey, pympru itemList, pymprt targetValue,
				pymppc contextValue, int count, pympok optionFlags,
				pymppu modeValue, pympnv chainValue)
			{
				owner = ownerKey;
				items = itemList;
				target = targetValue;
				context = contextValue;
				expectedCount = count;
				mode = modeValue;
				options = optionFlags;
				chain = chainValue;
			}

			public pympph wdgbfm {
				get { return current; }
				private set { current = value; }
			}

			public pymprj wdgbfn {
				get { return currentItem; }
				private set { currentItem = value; }
			}

			public bool wdgbfo {
				get { return primaryFlag; }
				private set { primaryFlag = value; }
			}

			public bool wdgbfp {
				get { return secondaryFlag; }
				private set { secondaryFlag = value; }
			}

			public bool wdgbfq {
				get { return chainDiffers; }
				private set { chainDiffers = value; }
			}

			/// <summary>
			/// On the first call currentItem is null, so item zero is loaded before stepping. Later
			/// calls keep wdgbfm and continue from that node.
			/// </summary>
			public bool uowlwy() {
				pymprj item = wdgbfn;
				if (item == null) {
					if (!MoveToNextItem()) {
						return false;
					}
				}
				return MoveToNextNode();
			}

			/// <returns> a boolean.  </returns>
			public bool wdgbfr {
				get { return wdgbfm == null; }
			}

			/// <returns> a boolean.  </returns>
			public bool wdgbfs {
				// Checks run in order, and the first failure returns false before the flags are
				// written. The flags therefore still hold the values from the last node that
				// passed.
				get {
					if (mode == pymppu.CRL) {
						if (((options & pympok.PEDP) != 0) !=
							((pymppi) wdgbfm).ggddgv()) {
							return false;
						}
						if (((options & pympok.ADIV) != 0) !=
							((pymppi) wdgbfm).qfpfwb) {
							return false;
						}
					}
					if (mode == pymppu.OCSP) {
						if (!((wdgbfm is pymppf))) {
							return false;
						}
					}
					// An expectedCount of zero or less skips this check; for example, 3 requires
					// qfpfww.sigeol to equal 3.
					if (expectedCount > 0 && mode == pymppu.CRL &&
						((pymppi) wdgbfm).qfpfww.sigeol != expectedCount) {
						return false;
					}
					if (!((pympni.bqcgyl(wdgbfm,
						(options & pympok.WIDTH_TEMPLATE) != 0))))
					{
						return false;
					}
					this.primaryFlag = !pymppa.gxanov(wdgbfm, wdgbfn, context,
						target);
					secondaryFlag = (pymppa.gxanot(wdgbfm));
					chainDiffers = HasChainChanged();
					return true;
				}
			}

			/// <summary>
			/// Compares each pympqw entry by reference with names at the same index and skips
			/// entries of other types. With names [a,b] and entries [a,b,c], index 1 is the last
			/// name but not the last entry, so this returns true.
			/// </summary>
			private bool HasChainChanged() {
				pympnv node = chain;
				if (node == null) {
					return false;
				}
				List<pympmz> names = pympni.lpfusc.supjhb(
					wdgbfm, target).lwiquv;
				List<pympql> entries = node.qbwyxl;
				for (int index = 0; index < node.qbwyxj;
					index++)
				{
					pympqw entry = entries[index] as pympqw;
					if (entry != null) {
						if (index >= names.Count ||
							!ReferenceEquals(names[index], entry.Name)) {
							return true;
						}
						if (index == names.Count - 1 &&
							index != node.qbwyxj - 1)
						{
							return true;
						}
					}
				}
				return false;
			}

			/// <summary>
			/// A null next node, including one that is not a pympph, moves to the next item. wdgbfm
			/// is then null, so the loop starts that item's chain again through oskivd.
			/// </summary>
			private bool MoveToNextNode() {
				do {
					pympph next;
					if (wdgbfm == null) {
						next = pymppt.oskivd(owner,
							wdgbfn.hugvtd, mode) as pympph;
					} else {
						next = wdgbfm.vdwuvu(mode) as pympph;
					}
					wdgbfm = next;
					if (wdgbfm != null) {
						return true;
					}
				} while (MoveToNextItem());
				return false;
			}

			/// <summary>
			/// At the end itemIndex stays at count and currentItem becomes null, so every later
			/// uowlwy call returns false.
			/// </summary>
			private bool MoveToNextItem() {
				int index = itemIndex;
				int count = items.sigeol;
				if (index < count) {
					this.itemIndex =
						index + 1;
					this.currentItem = items[index]
						as pymprj;
					return true;
				}
				this.currentItem = null;
				return false;
			}

		}

		// End internal class 
	}
}
