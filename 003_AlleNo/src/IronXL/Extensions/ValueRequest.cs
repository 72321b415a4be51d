/*
 * Gets a string by raising a static event with fresh arguments and returning whatever a handler
 * wrote to Value. With no subscriber, Request returns null.
 */
namespace IronXL.Extensions
{
    internal sealed class ValueRequest
    {
        public static event hknzwn Requested;

        private static void OnRequested(ValueRequestEventArgs args)
        {
            // Copying to a local avoids a null call if the last handler unsubscribes between the
            // check and the call.
            var handler = Requested;
            if (handler == null)
            {
                return;
            }

            // The event is static, so the sender is null. If several handlers set Value, the last
            // one wins.
            handler(null, args);
        }

        internal static string Request()
        {
            var args = new ValueRequestEventArgs();
            OnRequested(args);
            return args.Value;
        }
    }
}
