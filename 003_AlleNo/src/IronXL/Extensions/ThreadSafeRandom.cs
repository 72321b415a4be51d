/*
 * Wraps Random so that Next, its two bounded overloads, NextBytes and NextDouble each run under
 * one private lock. Threads can then share one instance while calls on its generator state are
 * serialized. The seeded constructor still fixes the sequence of values the instance hands out.
 */
using System;

namespace IronXL.Extensions {
    sealed class ThreadSafeRandom : Random {
        readonly object syncRoot = new object();
        public ThreadSafeRandom() { }
        public ThreadSafeRandom(int seed) : base(seed) { }

        public override int Next() {
            lock (syncRoot) {
                return base.Next();
            }
        }
        public override int Next(int maxValue) {
            lock (syncRoot) {
                return base.Next(maxValue);
            }
        }
        public override int Next(int minValue, int maxValue) {
            lock (syncRoot) {
                return base.Next(minValue, maxValue);
            }
        }
        public override void NextBytes(byte[] buffer) {
            lock (syncRoot) {
                base.NextBytes(buffer);
            }
        }
        public override double NextDouble() {
            lock (syncRoot) {
                return base.NextDouble();
            }
        }
    }
}
