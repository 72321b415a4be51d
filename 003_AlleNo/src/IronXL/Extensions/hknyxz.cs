/*
 * Builds an in-memory record from a serialized report string and exposes its name, raw content,
 * kind tag, creation time, encryption flag and a dictionary of properties. Create parses the
 * report with hknyze.kculir, checks the required fields and fills the record. When the report is
 * marked encrypted and a password is given, it decrypts the embedded payload through hknyye's
 * decryptor, writes the parsed payload back into the tree and re-serializes the tree as the
 * content. Properties are copied from the parsed section afterwards, so an encrypted report opened
 * without a password comes back with an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using System.Dynamic;

namespace IronXL.Extensions
{
    internal class hknyxz
    {
        public virtual string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Kind tag given to every instance by the constructor; Create rejects any report whose
        /// kind field does not equal it.
        /// </summary>
        public static readonly string mvxalv = hknzkg.nwhvvs(hkocxb.eudxrw("", 57641), hkocwy.eudxrm(962));

        private Dictionary<string, object> properties;
        public Dictionary<string, object> vtbmeu
        {
            get { return properties; }
        }

        private string content;
        public virtual string vtbmev
        {
            get { return content; }
        }

        private string name;
        private string kind;

        private Nullable<DateTime> created;
        public virtual Nullable<DateTime> vtbmew
        {
            get { return created; }
            set { created = value; }
        }

        public virtual string vtbmex
        {
            get { return kind; }
        }

        private bool encrypted;
        public virtual bool vtbmey
        {
            get { return encrypted; }
        }

        public hknyxz(string name)
            : this(name, string.Empty)
        {
        }

        public hknyxz(string name, string content)
        {
            if ((name == null ? 1 : 0) != 0)
            {
                throw new ArgumentNullException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 63585), hkocwy.eudxrm(947)));
            }

            properties = new Dictionary<string, object>();
            this.name = name;
            kind = mvxalv;
            // Content is stored without a check, so this overload accepts null, while the
            // one-argument constructor passes string.Empty instead.
            this.content = content;
        }

        public static hknyxz Create(string report, string password = null)
        {
            if (report == null)
            {
                throw new ArgumentNullException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 58541), hkocwy.eudxrm(948)));
            }

            object secret = null;
            // The report must parse to an hknyzh; any other result, or null, is rejected with
            // ArgumentException before any field is read.
            var root = hknyze.kculir(report) as hknyzh;
            if (root == null)
            {
                throw new ArgumentException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 60593), hkocwy.eudxrm(949)));
            }

            var app = (string)root[hknzkg.nwhvvs(hkocxb.eudxrw("", 62665), hkocwy.eudxrm(950))];
            if (string.IsNullOrEmpty(app))
            {
                throw new ArgumentException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 59658), hkocwy.eudxrm(951)));
            }

            if ((string)root[hknzkg.nwhvvs(hkocxb.eudxrw("", 61638), hkocwy.eudxrm(461))] != mvxalv)
            {
                throw new ArgumentException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 60062), hkocwy.eudxrm(952)));
            }

            var result = new hknyxz(app, report);
            DateTime dt;
            // TryParse uses the current culture's date formats; a missing or unparsable value
            // leaves created null instead of failing the load.
            if (DateTime.TryParse((string)root[hknzkg.nwhvvs(hkocxb.eudxrw("", 62721), hkocwy.eudxrm(953))], out dt))
            {
                result.created = dt;
            }

            // This unboxing cast sits outside any try, so a missing or non-boolean value throws
            // directly instead of being wrapped in InvalidOperationException.
            var isEncrypted = (bool)root[hknzkg.nwhvvs(hkocxb.eudxrw("", 62045), hkocwy.eudxrm(954))];
            result.encrypted = isEncrypted;

            secret = root[hknzkg.nwhvvs(hkocxb.eudxrw("", 59832), hkocwy.eudxrm(955))];
            if (secret == null)
            {
                throw new ArgumentException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 61330), hkocwy.eudxrm(956)));
            }

            if (isEncrypted)
            {
                // Without a password the record is returned as read: still flagged encrypted, with
                // the original report as content and no properties, because the property step
                // below is skipped.
                if (string.IsNullOrEmpty(password))
                {
                    return result;
                }

                var payload = secret as string;
                if (payload != null)
                {
                    var decryptor = new hknyye(password).pgomqd();
                    if (decryptor != null)
                    {
                        // Any decryption failure becomes InvalidOperationException, and the
                        // original exception is not kept as the inner exception.
                        try
                        {
                            payload = decryptor.mwxkho(payload);
                        }
                        catch (Exception)
                        {
                            throw new InvalidOperationException(
                                hknzkg.nwhvvs(hkocxb.eudxrw("", 58990), hkocwy.eudxrm(957)));
                        }
                    }

                    try
                    {
                        // The secret is replaced and the encrypted flag is cleared in root before
                        // ToString, so content holds the decrypted form instead of the original
                        // report.
                        secret = (hknyzh)hknyze.kculir(payload);
                        root[hknzkg.nwhvvs(hkocxb.eudxrw("", 59832), hkocwy.eudxrm(955))] = secret;
                        root[hknzkg.nwhvvs(hkocxb.eudxrw("", 62045), hkocwy.eudxrm(954))] = false;
                        result.encrypted = false;

                        result.content = root.ToString();

                        // tdnbrf records whether the decrypted text contains a given marker; it is
                        // set after content was serialized, so the content string is not changed
                        // by it.
                        root.tdnbrf = payload.Contains(
                                hknzkg.nwhvvs(hkocxb.eudxrw("", 57714), hkocwy.eudxrm(958)));
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidOperationException(
                            hknzkg.nwhvvs(hkocxb.eudxrw("", 58551), hkocwy.eudxrm(959)), ex);
                    }
                }
            }

            try
            {
                // A secret that is not an hknyzh, or a section whose sub-entry is not an hknyzh,
                // leaves properties empty without an error.
                var section = secret as hknyzh;
                if (section != null)
                {
                    var master = section[
                        hknzkg.nwhvvs(hkocxb.eudxrw("", 58433), hkocwy.eudxrm(960))]
                            as hknyzh;
                    if (master != null)
                    {
                        using (var enumerator = master.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                var pair = enumerator.Current;
                                // Dictionary.Add throws on a repeated key; the catch below
                                // rethrows that as InvalidOperationException with the original as
                                // the inner exception.
                                result.vtbmeu.Add(pair.miishj, pair.miishk);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 62964), hkocwy.eudxrm(961)), ex);
            }

            return result;
        }

        public virtual void pxsure()
        {
        }
    }
}
