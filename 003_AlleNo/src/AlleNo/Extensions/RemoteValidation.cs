/*
 * Represents one stored outcome of a remote license check as a jpjcha<RemoteValidation> entry
 * whose Response is serialized to JSON. The four-argument constructor fills the key, response,
 * product name and timestamp, then stores ujrlfd() in whxffp. ydekfe recomputes ujrlfd() and
 * compares it with whxffp, so changing a formatted field after construction alters that
 * comparison. ydekff adds a recheck interval to whxffo and compares the result with the current
 * UTC time.
 */
using IronXL;
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    [jpjchb("Validation")]
    [jpjchc(true)]
    class RemoteValidation : jpjcha<RemoteValidation>
    {
        /// <summary>
        /// Seconds added to whxffo in ydekff when Response is null or InvalidResponse.
        /// </summary>
        static readonly int DefaultRecheckSeconds;

        /// <summary>
        /// Seconds added to whxffo in ydekff when Response equals ValidResponse.
        /// </summary>
        static readonly int ValidRecheckSeconds;

        public static readonly string ValidResponse;

        public static readonly string InvalidResponse;

        private string response;

        /// <summary>
        /// The constructor sets this to ValidResponse or InvalidResponse, but a deserialized entry
        /// can hold any string.
        /// </summary>
        [JsonProperty("Response")]
        public string Response
        {
            get
            {
                return response;
            }
            set
            {
                response = value;
            }
        }

        [JsonIgnore]
        public override bool ydekfe
        {
            get
            {
                // Each nested test guards the next, in the order whxffl, Response, whxffm, whxffn,
                // whxffp, then whxffp against a freshly computed ujrlfd(). Leaving the chain falls
                // through to the final return.
                if (!(string.IsNullOrEmpty(whxffl) ? jpjcjf.wfdlyg(1) != 0 : jpjcjf.wfdlyg(0) != 0))
                {
                    if (!(string.IsNullOrEmpty(Response) ? jpjcjf.wfdlyg(1) != 0 : jpjcjf.wfdlyg(0) != 0))
                    {
                        if (!(string.IsNullOrEmpty(whxffm) ? jpjcjf.wfdlyg(1) != 0 : jpjcjf.wfdlyg(0) != 0))
                        {
                            if ((whxffn.HasValue ? jpjcjf.wfdlyg(1) != 0 : jpjcjf.wfdlyg(0) != 0))
                            {
                                if (!(string.IsNullOrEmpty(whxffp) ? jpjcjf.wfdlyg(1) != 0 : jpjcjf.wfdlyg(0) != 0))
                                {
                                    if ((whxffp == ujrlfd() ? jpjcjf.wfdlyg(1) != 0 : jpjcjf.wfdlyg(0) != 0))
                                    {
                                        if (!(Response == ValidResponse ? jpjcjf.wfdlyg(1) != 0 : jpjcjf.wfdlyg(0) != 0))
                                        {
                                            // Reached when Response is not ValidResponse, so any
                                            // Response string other than the two constants gives
                                            // false here.
                                            return Response == InvalidResponse;
                                        }
                                        return jpjcjf.wfdlyg(1) != 0;
                                    }
                                }
                            }
                        }
                    }
                }
                return jpjcjf.wfdlyg(0) != 0;
            }
        }

        [JsonIgnore]
        public override bool ydekff
        {
            get
            {
                // A missing whxffo returns at once with the wfdlyg(1) result.
                DateTime? dateTime = whxffo;
                if (!dateTime.HasValue)
                {
                    return jpjcjf.wfdlyg(1) != 0;
                }
                DateTime? nullable;
                DateTime utcNow;
                if (Response != null)
                {
                    if (Response != InvalidResponse)
                    {
                        if (Response == ValidResponse)
                        {
                            nullable = whxffo?.AddSeconds(ValidRecheckSeconds);
                            utcNow = DateTime.UtcNow;
                            if (!nullable.HasValue)
                            {
                                return jpjcjf.wfdlyg(0) != 0;
                            }
                            return nullable.GetValueOrDefault() < utcNow;
                        }
                        // A non-null Response that matches neither constant also returns the
                        // wfdlyg(1) result, with no time check.
                        return jpjcjf.wfdlyg(1) != 0;
                    }
                }
                // Both a null Response and InvalidResponse reach this point and use
                // DefaultRecheckSeconds. For example, with whxffo at 12:00:00 and N seconds, the
                // result becomes true once UtcNow passes 12:00:00 plus N.
                nullable = whxffo?.AddSeconds(DefaultRecheckSeconds);
                utcNow = DateTime.UtcNow;
                if (!nullable.HasValue)
                {
                    return jpjcjf.wfdlyg(0) != 0;
                }
                return nullable.GetValueOrDefault() < utcNow;
            }
        }

        static RemoteValidation()
        {
            DefaultRecheckSeconds = jpjcjf.wfdlyg(1062);
            ValidRecheckSeconds = jpjcjf.wfdlyg(1063);
            ValidResponse = jpjcje.wfdlyd(20490);
            InvalidResponse = jpjcje.wfdlyd(20526);
        }

        public RemoteValidation()
        {
        }

        public RemoteValidation(string licenseKey, bool isValid, string productName, DateTime timestamp)
        {
            whxffl = licenseKey;
            // The flag chooses between the two response constants; this constructor leaves whxffo
            // unset.
            Response = (isValid ? (jpjcjf.wfdlyg(1) != 0) : (jpjcjf.wfdlyg(0) != 0)) ? ValidResponse : InvalidResponse;
            whxffm = productName;
            whxffn = timestamp;
            // Computed last, after the fields it reads are assigned, so that ydekfe can later
            // compare it with a fresh ujrlfd().
            whxffp = ujrlfd();
        }

        /// <summary>
        /// Formats a fixed format string over an object array holding whxffl, Response, whxffm,
        /// whxffn and whxffo, and returns jpjcgu.rreayk of the text. Null slots format as empty
        /// text.
        /// </summary>
        public override string ujrlfd()
        {
            string format = jpjcje.wfdlyd(20604);
            object[] obj = new object[jpjcjf.wfdlyg(8)];
            obj[jpjcjf.wfdlyg(0)] = whxffl;
            obj[jpjcjf.wfdlyg(1)] = Response;
            obj[jpjcjf.wfdlyg(5)] = whxffm;
            obj[jpjcjf.wfdlyg(6)] = whxffn;
            obj[jpjcjf.wfdlyg(7)] = whxffo;
            string text = string.Format(format, obj);
            return jpjcgu.rreayk(text);
        }
    }
}
