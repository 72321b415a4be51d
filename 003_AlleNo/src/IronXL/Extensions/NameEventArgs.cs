/*
 * Event data that carries a non-null name, plus a Flag that code handling the event can read and
 * set.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class NameEventArgs : EventArgs
    {
        private string name;

        public bool Flag { get { return flag; } set { flag = value; } }
        private bool flag;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="name">Имя.</param>
        public NameEventArgs(string name)
        {
            // Null is rejected here, so Name never returns null.
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name));
            }

            this.name = name;
        }
        /// <summary>
        /// Возвращает имя.
        /// </summary>
        public string Name { get { return name; } }
    }
}
