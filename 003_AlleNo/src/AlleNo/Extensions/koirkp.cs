/*
 * Exception from koirkj that carries three version values and a koirkg object. The four-argument
 * constructor stores them and gives the base no message. Message then builds its text from these
 * values: the formatted versions, two fixed blocks and the process details from runtimeData's
 * xvkkfz and xvkkga, joined by a separator.
 */
using System;

namespace AlleNo.Extensions
{
    internal class koirkp : koirkj
    {
        private readonly string startVersionValue;
        private readonly Version runtimePackageVersion;
        private readonly Version startupFrameworkVersion;
        private readonly koirkg runtimeData;

        public koirkp(string message) : base(message)
        {
        }

        public koirkp(string message, Exception inner) :
            base(message, inner)
        {
        }
        /// <summary>
        /// Passing a null runtimeData here makes Message return the base default text, since base()
        /// received no message.
        /// </summary>
        public koirkp(string startVersionValue, Version runtimePackageVersion, Version startupFrameworkVersion, koirkg runtimeData)
            : base()
        {
            this.startVersionValue = startVersionValue;
            this.runtimePackageVersion = runtimePackageVersion;
            this.startupFrameworkVersion = startupFrameworkVersion;
            this.runtimeData = runtimeData;
        }

        /// <summary>
        /// Builds the text from the version values and runtimeData. The two message-only
        /// constructors leave runtimeData null, so those instances return the message given to them.
        /// </summary>
        public override string Message
        {
            get
            {
                if (runtimeData == null)
                    return base.Message;

                string result = "";

                // String.Format renders a null version or start value as an empty string, so
                // missing values do not throw here.
                string versions = String.Format(koirlz.kqgmhs(23136), this.startVersionValue, this.runtimePackageVersion, this.startupFrameworkVersion);

                string diagnoseInfo = koirlz.kqgmhs(23487);

                string supportInfo = koirlz.kqgmhs(23521);

                string separator = koirlz.kqgmhs(22754);

                string runtimeDataStr = runtimeData.xvkkfz() + koirlz.kqgmhs(23422) + runtimeData.xvkkga();

                string processDetails = koirlz.kqgmhs(23412) + runtimeDataStr + koirlz.kqgmhs(22698);

                result = result + versions + separator + diagnoseInfo + separator + supportInfo + separator + processDetails;

                return result;
            }
        }
    }
}
