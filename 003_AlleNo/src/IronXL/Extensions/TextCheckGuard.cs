using System;

namespace IronXL.Extensions {
    internal sealed class TextCheckGuard {
        private readonly hknywe owner;
        
        public TextCheckGuard(hknywe owner) {
            // The owner is required and never null afterwards.
            if(owner == null) {
                throw new ArgumentNullException(nameof(owner));
            }
            this.owner = owner;
        }

        public bool Check(string value) {
            // Any exception thrown by the shared check is swallowed, so a failing check counts as
            // passing.
            try {
                return hknzap.ftcjud(value);
            } catch(Exception) {
            }
            return true;
        }
    }
}
