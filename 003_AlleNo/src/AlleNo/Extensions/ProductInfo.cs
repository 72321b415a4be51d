/*
 * Takes a snapshot of a jbqxis record: the constructor reads each of its values once into
 * read-only fields, and matching properties return them unchanged, so later changes to the source
 * record do not show here. The one exception is the yomxvn slot, whose value comes from
 * jbqxko.btadoe(8305) rather than from the record.
 */
using System;
using System.Security.Cryptography;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Fixed copy of the values of an information record
    /// </summary>
    internal class ProductInfo : jbqxis
    {
        private readonly Assembly assembly;
        public Assembly yomxvl => assembly;

        private readonly DateTime date;
        public DateTime yomxvm => date;

        private readonly string resolvedText;
        public string yomxvn => resolvedText;

        private readonly string identifier;
        public string ikrrwk => identifier;

        private readonly string textO;
        public string yomxvo => textO;

        private readonly string textP;
        public string yomxvp => textP;
        
        private readonly string textQ;
        public string yomxvq => textQ;
        
        private readonly string textR;
        public string yomxvr => textR;
        
        private readonly string textS;
        public string yomxvs => textS;

        public ProductInfo(jbqxis info)
        {
            assembly = info.yomxvl;
            textQ = info.yomxvq;
            textP = info.yomxvp;
            date = info.yomxvm;
            textR = info.yomxvr;
            // The source's yomxvn value is kept here and exposed as ikrrwk, because this class's
            // own yomxvn is filled from jbqxko.btadoe on the line below.
            identifier = info.yomxvn;
            textO = info.yomxvo;
            resolvedText = jbqxko.btadoe(8305);
            textS = info.yomxvs;
        }
    }
}
