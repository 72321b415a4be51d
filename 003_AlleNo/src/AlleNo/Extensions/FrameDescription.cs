/*
 * Pairs a method name with an optional SequencePoint and formats them as one line of text.
 */
namespace AlleNo.Extensions
{
    internal struct FrameDescription
    {
        public readonly string MethodName;

        public readonly SequencePoint Location;

        public FrameDescription(string methodName, SequencePoint location)
        {
            MethodName = methodName;
            Location = location;
        }

        public override string ToString()
        {
            // A null Location makes the ternary null, which string concatenation treats as empty,
            // so only the method name is returned.
            return MethodName + ((Location == null) ? null : (maflmp.lhgapx(1015656) + Location));
        }
    }
}
