/*
 * Holds three settable values for callers to read back: an event handler for mafgjh arguments, a
 * text writer and an encoding, each null until assigned and never checked.
 */
using System;
using System.IO;
using System.Text;

namespace AlleNo.Extensions
{
    internal sealed class mafgkf
    {
        private EventHandler<mafgjh> eventHandler;
        public EventHandler<mafgjh> toigsn {
            get { return eventHandler; }
            set { eventHandler = value; }
        }

        private TextWriter writer;
        public TextWriter toigso {
            get { return writer; }
            set { writer = value; }
        }

        private Encoding encoding;
        public Encoding toigsp {
            get { return encoding; }
            set { encoding = value; }
        }
    }
}
