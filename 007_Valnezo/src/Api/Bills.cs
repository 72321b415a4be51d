/*
 * Asks the API to mail a bill, named by the bill's Id and the terminal's company id, and reports
 * whether the reply's State says true. The async call runs on a worker task and is waited on
 * synchronously. An Error mentioning missing_smtp becomes MissingSmtpException, and every other
 * failure is wrapped in UnknownApiException.
 */
using Valnezo.LocalDatabase.Tables;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Valnezo.Api
{
    public class Bills : Base
    {
        public static bool SendMail(Rechnung Bill)
        {
            try
            {
                Dictionary<string, string> param = new Dictionary<string, string>();

                param.Add("billId", Bill.Id.ToString());
                param.Add("companyId", Configuration.Terminal.companyId.ToString());

                var task = Task.Run(async () => await CallApiAsync("bills,sendmail", param));
                var response = task.Result;

                if (response.ContainsKey("Error") && response["Error"].ToLower().Contains("missing_smtp"))
                {
                    throw new MissingSmtpException();
                }

                // The match ignores case and only needs to contain "true", so "True" counts. A
                // reply with no State key yields false.
                return response.ContainsKey("State") && response["State"].ToLower().Contains("true");
            }
            catch (Exception e)
            {
                // The MissingSmtpException thrown above also lands in this catch, so it is
                // rethrown here instead of being wrapped.
                if (e.GetType() == typeof(MissingSmtpException))
                {
                    throw e;
                }

                throw new UnknownApiException(e);
            }
        }

        public class MissingSmtpException : Exception
        {
        }
        public class UnknownApiException : Exception
        {
            public readonly Exception InnerException;
            public UnknownApiException(Exception BaseException)
            {
                InnerException = BaseException;
            }
        }
    }
}
