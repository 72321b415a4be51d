/*
 * Checks and parses license strings against one configured PublicKey. IsValid and Parse both run
 * the text through a yexnag parser and take its first item. Validate checks the signature state,
 * then the expiry date, then each constraint in turn, and stops at the first failing result.
 * IsValid turns every failure or exception into false, while Parse hands the result to
 * yexmwj.prsjxi and returns the parsed definition.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class LicenseValidator
    {
        private string publicKey;
        public string PublicKey
        {
            get
            {
                return publicKey;
            }
            set
            {
                publicKey = value;
            }
        }
        public LicenseValidator()
        {
        }
        /// <summary>
        /// Null throws, and an empty string returns false without parsing. Any exception during
        /// parsing or validation is swallowed and also gives false.
        /// </summary>
        public bool IsValid(string license)
        {
            if (license == null)
            {
                throw new ArgumentNullException("value");
            }
            if (license.Length <= 0)
            {
                return false;
            }
            try
            {
                yexnag parser = new yexnag((yexmxk)new yexmzs());
                parser.xcmqhq(license);
                if (parser.sbvoal.Count <= 0)
                {
                    return false;
                }
                // No context type or object is passed, so constraints are evaluated with nulls.
                return Validate(parser, parser.sbvoal[0], null, null).zhj();
            }
            catch (Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// Converts the specified string to a <see cref="LicenseDefinition"/> instance.
        /// </summary>
        public LicenseDefinition Parse(string license, Type contextType = null, object context = null)
        {
            if (license == null)
            {
                throw new ArgumentNullException("value");
            }
            yexnag parser = new yexnag((yexmxk)new yexmzs());
            parser.xcmqhq(license);
            if (parser.sbvoal.Count == 0)
            {
                // When the text yields no items, this throws the exception built by
                // yexmwj.cwjwbn.zhi(null) instead of returning null.
                throw yexmwj.cwjwbn.zhi(null);
            }
            // A direct cast: an item of another yexmwv type would throw InvalidCastException.
            LicenseDefinition definition = (LicenseDefinition)parser.sbvoal[0];
            // Unlike IsValid, exceptions from validation are not caught here.
            yexmwj.prsjxi(Validate(parser, definition, contextType, context));
            return definition;
        }
        private yexmwi Validate(yexnag parser, yexmwv definition, Type contextType = null, object context = null)
        {
            // A signed license needs a non-empty publicKey and a passing lxobfu check over sbvoam
            // and sbvoan. An unsigned license passes this step only when no publicKey is set. A
            // missing key returns cwjwbr; a failed check, a verifier exception, or an unsigned
            // license with a key set all return cwjwbp.
            if (parser.IsSigned)
            {
                if (string.IsNullOrEmpty(publicKey))
                {
                    return yexmwj.cwjwbr;
                }
                yexmvz verifier = new yexmvz();
                try
                {
                    if (!verifier.lxobfu(publicKey, parser.sbvoam, parser.sbvoan))
                    {
                        return yexmwj.cwjwbp;
                    }
                }
                catch (Exception)
                {
                    return yexmwj.cwjwbp;
                }
            }
            else if (!string.IsNullOrEmpty(publicKey))
            {
                return yexmwj.cwjwbp;
            }
            // The comparison uses whole UTC days, so a license that expires today still passes and
            // fails from the next UTC day. ToUniversalTime treats a value with Unspecified Kind as
            // local time.
            if (definition.uxnojj.HasValue)
            {
                DateTime today = DateTime.UtcNow.Date;
                DateTime expiration = definition.uxnojj.Value.ToUniversalTime();
                if (today > expiration.Date)
                {
                    return yexmwj.cwjwbq;
                }
            }
            if (definition.uxnojr.Count > 0)
            {
                yexmxb environment = yexmxv.llpcrl.asdqym;
                foreach (yexmzr constraint in definition.uxnojr)
                {
                    // An empty toeikn is filled with the definition's uxnojg. The value is written
                    // into the constraint, so the change stays on the parsed definition.
                    if (string.IsNullOrEmpty(constraint.toeikn))
                    {
                        constraint.toeikn = definition.uxnojg;
                    }
                    // The environment is read once before the loop. The first result whose zhj is
                    // false is returned, and later constraints are skipped.
                    yexmzq outcome = constraint.uiiwac(environment, contextType, context);
                    yexmwi result = yexmwi.jbevqj(constraint, outcome);
                    if (!result.zhj())
                    {
                        return result;
                    }
                }
            }
            // Reached only after every check has passed; a definition with no constraints also
            // ends here.
            return yexmwj.cwjwbk;
        }
    }
}
