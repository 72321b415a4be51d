/*
 * A mutable fbusic built from one string, which becomes soddke. Four detail strings start from
 * fbusjy.bbmefj values and can be reassigned, while the fifth is fixed once the instance is
 * created.
 */
using AlleNo.Extensions;
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class fbusgu : fbusic
    {
        /// <summary>
        /// This is always the assembly that contains this class, not the caller's assembly.
        /// </summary>
        public Assembly soddkc => typeof(fbusgu).Assembly;
        /// <summary>
        /// Evaluated on every read, so two reads can differ; copying the instance into fbusgt
        /// captures a single value.
        /// </summary>
        public DateTime soddkd => DateTime.UtcNow;
        string text;
        public string soddke
        {
            get => text;
            set => text = value;
        }

        string firstDetail = fbusjy.bbmefj(2238);
        public string soddkf
        {
            get => firstDetail;
            set => firstDetail = value;
        }

        string secondDetail = fbusjy.bbmefj(2219);
        public string soddkg
        {
            get => secondDetail;
            set => secondDetail = value;
        }

        string thirdDetail = fbusjy.bbmefj(3932);
        public string soddkh
        {
            get => thirdDetail;
            set => thirdDetail = value;
        }

        string fourthDetail = fbusjy.bbmefj(3911);
        public string soddki
        {
            get => fourthDetail;
            set => fourthDetail = value;
        }

        readonly string fifthDetail = fbusjy.bbmefj(3954);
        public string soddkj => fifthDetail;
        public fbusgu(string value)
        {
            soddke = value;
        }
    }
}
