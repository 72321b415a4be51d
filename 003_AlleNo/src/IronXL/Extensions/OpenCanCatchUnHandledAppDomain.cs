/*
 * Event data holding a ProcessExitContext fixed at construction and a Handled flag that stays
 * false until some receiver sets it.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class OpenCanCatchUnHandledAppDomain : EventArgs
    {
        private readonly ProcessExitContext context;
        private bool handled;

        public ProcessExitContext Context => context;

        public bool Handled
        {
            get { return handled; }
            set { handled = value; }
        }

        public OpenCanCatchUnHandledAppDomain(ProcessExitContext context)
        {
            this.context = context;
        }
    }
}
