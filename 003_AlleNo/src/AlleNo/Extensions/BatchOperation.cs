/*
 * Abstract base for a batch operation: subclasses implement Execute and may use the public
 * predicate and notification delegates.
 */
using System;

namespace AlleNo.Extensions
{
    internal abstract class BatchOperation
    {
        
        public ItemsPredicate Predicate;
        public Notification Notify;
        
        public abstract void Execute();

        public delegate void Notification();

        /// <summary>
        /// Returns one yes/no answer for the whole array of items, not one per item.
        /// </summary>
        public delegate bool ItemsPredicate(fkgjym[] items);
    }
}
