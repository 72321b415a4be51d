/*
 * Carries the outcome of a login: a success flag and the User, both set once in the constructor.
 */
using Valnezo.LocalDatabase.Tables;
using System;

namespace BRANELOR.Kasse.Forms
{
	public class LoginPerformedEventArgs : EventArgs
	{
		public bool State { get; private set; }

		public User User { get; private set; }

		public LoginPerformedEventArgs(bool state, User user)
		{
			this.State = state;
			this.User = user;
		}
	}
}
