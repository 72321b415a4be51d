/*
 * Two internal helpers for part URIs. SuppliedPartUriCreator serves a part's content and size from
 * a ZipUriProvider, hands reloads to UriUpdater, and rejects save, flush and close. UriComparer
 * parses a string of the form "scheme/segment" with optional "<key>value" pairs into a head and a
 * dictionary, rebuilds it in two text forms, and bases equality, hashing and ordering on its
 * rebuilt text, ignoring case.
 */
namespace IronXL.Extensions
{
    internal sealed class SuppliedPartUriCreator : BasePartUriCreator
    {
        /// <summary>
        /// Set only by the four-argument constructor; with the three-argument one it stays null,
        /// and Size and OnGetStream both read it.
        /// </summary>
        private ZipUriProvider internalZipUriProvider;

        public SuppliedPartUriCreator(BaseNaming usedBaseNaming, BaseUriHandling usedBaseUriHandling, string uriFoldername)
            : base(usedBaseNaming, usedBaseUriHandling, uriFoldername)
        {
        }

        public SuppliedPartUriCreator(BaseNaming usedBaseNaming, ZipUriProvider incZipUriProvider, BaseUriHandling usedBaseUriHandling, string uriFoldername)
            : base(usedBaseNaming, usedBaseUriHandling, uriFoldername)
        {
            internalZipUriProvider = incZipUriProvider;
        }

        public ZipUriProvider zipUriProvider
        {
            get
            {
                return internalZipUriProvider;
            }
        }

        protected override System.IO.Stream OnGetStream()
        {
            // The part's own handler must be a SuppliedUriHandler, or the cast throws
            // InvalidCastException; that handler's provider is then asked for the content
            // identified by this part's provider.
            return ((SuppliedUriHandler)usedUriHandling).usedZipUriProvider.GetPartContent(internalZipUriProvider);
        }

        protected override System.IO.Stream OnOpenStream()
        {
            // Opening yields no stream, so callers get content only through OnGetStream.
            return null;
        }

        public override long Size
        {
            get
            {
                // Reports the size recorded on the provider rather than measuring any stream.
                return internalZipUriProvider.originalFileSize;
            }
        }

        public override bool OnReload(System.IO.Stream content)
        {
            // A fresh UriUpdater is created per call, and its result is returned as the reload
            // outcome.
            return new UriUpdater().UpdatePartUri(this, content);
        }

        public override bool OnSave(System.IO.Stream stream)
        {
            // Saving, flushing and closing are all rejected with InvalidOperationException instead
            // of being ignored.
            throw new System.InvalidOperationException("The List cannot be saved currently");
        }

        public override void OnFlush()
        {
            throw new System.InvalidOperationException("The List cannot be flushed currently");
        }

        public override void OnClose()
        {
            throw new System.InvalidOperationException("The List cannot be closed currently");
        }
    }

    internal sealed class UriComparer : System.IComparable
    {
        // Constructors   

        static UriComparer()
        {
            // A segment is any run without angle brackets; it may contain '/', so in "a/b/c"
            // greedy matching puts "a/b" in group 1 and "c" in group 2.
            string strSegment = "[^<>]*";
            string strParameter = "<(" + strSegment + ")>(" + strSegment + ")";
            fullRegEx = new System.Text.RegularExpressions.Regex("^(" + strSegment + ")/(" + strSegment + ")$");
            // Groups 3 to 5 capture the repeated "<key>value" pair; with a quantified group only
            // the last pair survives in Groups, so the pairs are re-read with routeOnlyRegEx.
            getIPRegEx = new System.Text.RegularExpressions.Regex("^(" + strSegment + ")/(" + strSegment + ")(" + strParameter + ")+$");
            // The \G anchor makes each pair start exactly where the previous match ended, so pairs
            // are read back to back from the start of the tail.
            routeOnlyRegEx = new System.Text.RegularExpressions.Regex("\\G" + strParameter);
        }

        public UriComparer(string sPartUri)
        {
            System.Text.RegularExpressions.Match regExMatchFull = fullRegEx.Match(sPartUri);
            // The plain form is tried first; only a string that fails it is tested for trailing
            // parameters.
            if (!regExMatchFull.Success) regExMatchFull = getIPRegEx.Match(sPartUri);
            if (!regExMatchFull.Success) throw new PartUriFormatException("Invalid URI valid passed:" + sPartUri + "is BAD there");

            // The group count depends only on the regex: fullRegEx gives 3 and getIPRegEx gives 6,
            // so the parameter branch runs only for parameterised input.
            if (regExMatchFull.Groups.Count >= 3)
            {
                urlScheme = regExMatchFull.Groups[1].Value;
                schemeOrPort = regExMatchFull.Groups[2].Value;

                if (regExMatchFull.Groups.Count >= 5)
                {
                    queryParameters = new System.Collections.Generic.Dictionary<string, string>();

                    // after we are done we move to try to make sense what is left out
                    System.Text.RegularExpressions.Match routeOnlyMatch = routeOnlyRegEx.Match(sPartUri.Substring(regExMatchFull.Groups[2].Index + regExMatchFull.Groups[2].Length));

                    while (routeOnlyMatch.Success)
                    {
                        // Add throws ArgumentException when a key repeats, so "a/b<k>1<k>2" fails
                        // construction.
                        queryParameters.Add(routeOnlyMatch.Groups[1].Value, routeOnlyMatch.Groups[2].Value);
                        routeOnlyMatch = routeOnlyMatch.NextMatch();
                    }
                }
            }
        }


        // Methods

        public override string ToString()
        {
            return ToString(true);
        }

        /// <summary>
        /// With parameters and includeFragment true this rebuilds the "&lt;key&gt;value" form;
        /// passing false gives just "scheme/segment".
        /// </summary>
        public string ToString(bool includeFragment)
        {
            System.Text.StringBuilder sReturnString = new System.Text.StringBuilder();

            sReturnString.Append(UrlScheme);
            sReturnString.Append("/");
            sReturnString.Append(SchemeOrPort);

            if (includeFragment && queryParameters != null)
            {
                foreach (string keyName in queryParameters.Keys)
                {
                    sReturnString.Append("<");
                    sReturnString.Append(keyName);
                    sReturnString.Append(">");
                    sReturnString.Append(queryParameters[keyName]);
                }
            }

            return sReturnString.ToString();
        }

        public string ToStringWithFragment()
        {
            System.Text.StringBuilder sReturnString = new System.Text.StringBuilder();
            // Starts from the bare head and appends "&key=value" for each pair, so k=v and x=y
            // give "a/b&k=v&x=y".
            sReturnString.Append(ToString(false));

            if (queryParameters != null)
            {
                foreach (string keyName in queryParameters.Keys)
                {
                    sReturnString.Append("&");
                    sReturnString.Append(keyName);
                    sReturnString.Append("=");
                    sReturnString.Append(queryParameters[keyName]);
                }
            }

            return sReturnString.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj is UriComparer)
            {
                // Two instances are equal when their rebuilt strings match ignoring case, so "A/B"
                // equals "a/b".
                return this.ToString().Equals(obj.ToString(), System.StringComparison.InvariantCultureIgnoreCase);
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Hashes the same text with the same case-insensitive comparer as Equals, so equal
            // instances hash alike.
            return System.StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.ToString());
        }

        // readonly fields
        private static readonly System.Text.RegularExpressions.Regex getIPRegEx;
        private static readonly System.Text.RegularExpressions.Regex fullRegEx;
        private static readonly System.Text.RegularExpressions.Regex routeOnlyRegEx;

        // fields
        private string urlScheme;
        private string schemeOrPort;
        private System.Collections.Generic.Dictionary<string, string> queryParameters;


        // Properties

        public string SchemeOrPort
        {
            get
            {
                return schemeOrPort;
            }
        }

        public string UrlScheme
        {
            get
            {
                return urlScheme;
            }
        }

        public bool HasQueryParameters()
        {
            if (queryParameters != null)
            {
                return (queryParameters.Count > 0);
            }
            return false;
        }

        public string[] GetQueryParameterNames()
        {
            if (queryParameters != null)
            {
                System.Collections.Generic.List<string> keyList = new System.Collections.Generic.List<string>();
                // Copies the keys into an array, so later changes to the dictionary don't affect
                // the returned names.
                keyList.AddRange(queryParameters.Keys); // this is a collection so we need to add
                return keyList.ToArray();
            }

            // incorrect request - nothing found
            return new string[0];
        }

        public string GetQueryParameter(string qPName)
        {
            // An absent name makes the dictionary indexer throw KeyNotFoundException.
            return queryParameters[qPName];
        }

        public string GetQueryParameterValue(string qPName)
        {
            return GetQueryParameter(qPName);
        }

        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                // Null sorts after any instance.
                return -1;
            }

            if (Equals(obj))
            {
                return 0; // they are equal
            }
            else
            {
                // A non-UriComparer argument is never equal and is ordered by its own ToString
                // text.
                return string.Compare(this.ToString(), obj.ToString(), System.StringComparison.InvariantCultureIgnoreCase);
            }
        }
    }
}
