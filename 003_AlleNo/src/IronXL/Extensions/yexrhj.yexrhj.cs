/*
 * Provides image animation helpers that all throw PlatformNotSupportedException with the message
 * from yexrgn.yrrxdv, so no frame timer runs and no onFrameChangedHandler is ever raised.
 */
using System;

namespace IronXL.Extensions
{

    internal sealed class ImageAnimator
    {

        /// <summary>
        /// Internal and empty, so constructing an instance succeeds, but the only members left to
        /// call are the throwing static ones.
        /// </summary>
        internal ImageAnimator()
        {

        }

        public static void Animate(Image image, EventHandler onFrameChangedHandler)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public static bool CanAnimate(Image image)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public static void StopAnimate(Image image, EventHandler onFrameChangedHandler)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public static void UpdateFrames()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public static void UpdateFrames(Image image)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
    }
}
