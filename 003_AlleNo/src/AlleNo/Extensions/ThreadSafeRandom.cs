/*
 * Wraps System.Random so that one instance can be shared across threads. Each overridden method
 * takes a lock held by that instance before calling the base generator. Calls on the same instance
 * therefore run one at a time and cannot corrupt its internal state. With a seed, the sequence
 * repeats only if the order of calls across threads is fixed.
 */
using System;


namespace AlleNo.Extensions
{
    sealed class ThreadSafeRandom : Random
    {
        /// <summary>
        /// Private to each instance, so separate instances never block each other and outside code
        /// cannot take this lock.
        /// </summary>
        private object ThreadLock = new object();

        public ThreadSafeRandom() : base()
        {
        }

        public ThreadSafeRandom(int seed) : base(seed)
        {
        }

        public override int Next()
        {
            lock (ThreadLock)
            {
                return base.Next();
            }
        }

        public override int Next(int maxValue)
        {
            lock (ThreadLock)
            {
                return base.Next(maxValue);
            }
        }

        public override int Next(int minValue, int maxValue)
        {
            lock (ThreadLock)
            {
                return base.Next(minValue, maxValue);
            }
        }

        public override void NextBytes(byte[] buffer)
        {
            lock (ThreadLock)
            {
                base.NextBytes(buffer);
            }
        }

        public override double NextDouble()
        {
            lock (ThreadLock)
            {
                return base.NextDouble();
            }
        }
    }
}
