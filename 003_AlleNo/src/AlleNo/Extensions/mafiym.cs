/*
 * Gives a read-only view of a mafiwq element. It reports the element's type, flags, source lookups
 * and errors. The property info object and the error array are each built on first access and then
 * cached for later calls.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Collections;
    using System.Configuration;
    using System.Runtime.CompilerServices;

    internal sealed class mafiym
    {
        private readonly mafiwq element;

        private ConfigurationException[]? errors;

        private mafjaf? propertyInfos;

        internal mafiym(mafiwq element)
        {
            this.element = element;
        }

        public mafjaf dsxisv => this.propertyInfos ?? (this.propertyInfos = new mafjaf(this.element));

        public bool dsxisw => this.element.kcnbbk;

        /// <summary>
        /// True only when bits 4 and 1 of kcnbbo are both set; for example, a value of 5 gives true
        /// and a value of 4 gives false.
        /// </summary>
        public bool dsxisx => ((int)this.element.kcnbbo & 4) != 0 && ((int)this.element.kcnbbo & 1) != 0;

        /// <summary>
        /// True if the element is itself a mafiwr, or if its declared default collection property
        /// (ukjfgy) holds one.
        /// </summary>
        public bool dsxisy => (this.element as mafiwr ?? ((this.element.wxhhne.ukjfgy != null) ? (this.element[this.element.wxhhne.ukjfgy] as mafiwr) : null)) != null;

        /// <summary>
        /// Looks up the element's key kcnbbl in kcnbbu. Without an entry, this property gives null
        /// and dsxita gives 0.
        /// </summary>
        public string? dsxisz => this.element.kcnbbu.lmahed(this.element.kcnbbl)?.ypqkdp;

        public int dsxita => this.element.kcnbbu.lmahed(this.element.kcnbbl)?.ypqkdq ?? 0;

        public Type dsxitb => this.element.GetType();

        public mafixo dsxitc => this.element.kcnbca.tbkhhx;

        /// <summary>
        /// The errors are collected on the first read, and every later read returns that same
        /// array.
        /// </summary>
        public ICollection dsxitd => this.errors ?? (this.errors = this.CollectErrors());

        internal mafjag svvugd()
        {
            return this.element.xrhndj(this.element.kcnbbl);
        }

        internal void svvuge(mafjag info)
        {
            this.element.kcnbbu.lmahee(this.element.kcnbbl, info);
        }

        private ConfigurationException[] CollectErrors()
        {
            ArrayList arrayList = this.element.xrhncx();
            ConfigurationException[] array = new ConfigurationException[arrayList.Count];
            // When there are no errors, the result is an empty array rather than null.
            if (arrayList.Count != 0)
            {
                arrayList.CopyTo(array, 0);
            }
            return array;
        }
    }
}
