/*
 * Event data naming the chosen MainMenuItem, with a settable Handled flag that starts false for
 * listeners.
 */
using System;

namespace BRANELOR.Kasse.Forms
{
	public class MainMenuItemChangeEventArgs : EventArgs
	{
		public bool Handled { get; set; }

		public MainMenuItem Item { get; private set; }

		public MainMenuItemChangeEventArgs(MainMenuItem item)
		{
			this.Handled = false;
			this.Item = item;
		}
	}
}
