/*
 * Wraps two API queries: one lists companies, and the other fetches one company's data using its
 * id and password. Both run the async call on a worker task, block for the result, and return the
 * parsed key/value reply. A reply whose Error mentions "password" becomes WrongPasswordException,
 * and anything else that fails is wrapped in UnknownApiException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Valnezo.Api
{
    public class Companies : Base
    {
        public static Dictionary<string, string> List
        {
            get
            {
                try
                {
                    var task = Task.Run(async () => await CallApiAsync("companies,list"));
                    return task.Result;
                }
                catch (Exception e)
                {
                    throw new UnknownApiException(e);
                }
            }
        }
        public static Dictionary<string, string> Get(string Company, string Password)
        {
            try
            {
                Dictionary<string, string> param = new Dictionary<string, string>();

                param.Add("companyId", Company);
                param.Add("password", Password);

                var task = Task.Run(async () => await CallApiAsync("companies,get", param));
                var response = task.Result;

                if (response.ContainsKey("Error") && response["Error"].ToLower().Contains("password"))
                {
                    throw new WrongPasswordException();
                }

                // Only password errors are checked. Any other Error value reaches the caller
                // inside the returned dictionary.
                return response;
            }
            catch (Exception e)
            {
                // The WrongPasswordException raised above is caught here too, so it is rethrown
                // unwrapped.
                if (e.GetType() == typeof(WrongPasswordException))
                {
                    throw e;
                }

                throw new UnknownApiException(e);
            }
        }

        public class WrongPasswordException : Exception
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
