/*
 * Describes an event as a node: the reflected EventInfo, static and virtual flags, the event's
 * type, the MethodNode objects for its add and remove accessors, and a mark flag that callers may
 * set and read.
 */
using System.Reflection;

namespace AlleNo.Extensions
{
    internal sealed class EventNode : fkglse
    {
        public bool IsMarked
        {
            get
            {
                return this.isMarked;
            }
            set
            {
                this.isMarked = value;
            }
        }

        public EventInfo EventInfo;

        public bool IsStatic;

        public bool IsVirtual;

        public fkglug EventType;

        public MethodNode AddMethod;

        public MethodNode RemoveMethod;

        private bool isMarked;
    }
}
