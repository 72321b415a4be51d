/*
 * Declares internal security-policy types whose members mostly return default values and whose
 * only state is plain field-backed properties. Evidence, typed qqyrvo, enters through ymkcwr on
 * the qqyskd implementers, which answer false, and through vxueks and vxuekt on the qqysjv
 * subclasses, which answer null. No constructor stores its arguments, so any value a caller wants
 * to read back must be assigned through the matching property after construction. XML conversion
 * follows the ISecurityEncodable shape: ToXml yields null and FromXml ignores its input. A
 * serializable PolicyException is also declared inside System.Security.Policy.
 */
using System;
using System.Security;
using System.Runtime;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Security.Policy;
using SecurityAction = System.Security.Permissions.SecurityAction;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Subclass of qqysjv whose state comes entirely from its base; the overrides below add none of
    /// their own.
    /// </summary>
    internal sealed class qqyske : qqysjv
    {
        /// <summary>
        /// membershipCondition is neither stored nor forwarded; the base always receives the
        /// default of qqysfj and a null object, whatever the caller passes.
        /// </summary>
        public qqyske(qqyskd membershipCondition)
            : base(default(qqysfj), default(object))
        {
        }

        /// <summary>
        /// Neither static field has an initializer, and the class has no static constructor, so
        /// both read as null for the life of the process.
        /// </summary>
        public static readonly System.String wohnwl;
        public static readonly System.String wohnwm;

        /// <summary>
        /// vstgpo, vstgpp and vstgpq each yield null, so callers that format or compare them must
        /// accept null.
        /// </summary>
        public override string vstgpo => default(string);

        public override string vstgpp => default(string);

        public override string vstgpq => default(string);

        /// <summary>
        /// Has an empty body, so neither the scheme string nor the qqysju is kept, and no later
        /// call can observe them.
        /// </summary>
        public void ipjhdr(System.String originScheme, qqysju connectAccess)
        {
        }

        /// <summary>
        /// Returns null rather than a new qqysjv, so dereferencing the result throws
        /// NullReferenceException.
        /// </summary>
        public override qqysjv vxuekr()
        {
            return default(qqysjv);
        }

        /// <summary>
        /// Ignores both the SecurityElement and the qqyskg level; udwobx below does the same, so no
        /// state is read or written in either direction.
        /// </summary>
        protected override void udwobw(System.Security.SecurityElement element, qqyskg level)
        {
        }

        /// <summary>
        /// Defers to qqysjv's Equals, and GetHashCode defers the same way, so the pair stays
        /// consistent when instances are used as hash keys.
        /// </summary>
        public override bool Equals(object o)
        {
            return base.Equals(o);
        }

        /// <summary>
        /// Returns null, not an empty array, so a caller must check for null before iterating.
        /// </summary>
        public System.Collections.DictionaryEntry[] ipjhds()
        {
            return default(System.Collections.DictionaryEntry[]);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        protected override void udwobx(System.Security.SecurityElement element, qqyskg level)
        {
        }

        public void ipjhdt()
        {
        }

        /// <summary>
        /// Returns a null qqyskh for any evidence, null included; vxuekt likewise returns a null
        /// qqysjv.
        /// </summary>
        public override qqyskh vxueks(qqyrvo evidence)
        {
            return default(qqyskh);
        }

        public override qqysjv vxuekt(qqyrvo evidence)
        {
            return default(qqysjv);
        }
    }

    /// <summary>
    /// Takes three qqysjm values but stores none, so eefviw, eefvix and eefviy each read as null
    /// regardless of the arguments.
    /// </summary>
    [Obsolete("Code Access Security is not supported or honored by the runtime.", false)]
    internal sealed class qqyskf : qqyrvp
    {
        public qqyskf(qqysjm request, qqysjm optional, qqysjm denied)
        {
        }

        public qqysjm eefviw => default(qqysjm);

        public qqysjm eefvix => default(qqysjm);

        public qqysjm eefviy => default(qqysjm);

        /// <summary>
        /// Returns null rather than a copy of this instance.
        /// </summary>
        public qqyskf ficnay()
        {
            return default(qqyskf);
        }

        public override string ToString()
        {
            return base.ToString();
        }
    }
}

namespace System.Security.Policy
{
    /// <summary>
    /// Serializable SystemException subclass. TypeForwardedFrom makes serializers record mscorlib
    /// as the type's assembly, so payloads naming that assembly still bind to this type.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.TypeForwardedFrom("mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089")]
    internal sealed class PolicyException : System.SystemException
    {
        public PolicyException()
        {
        }

        /// <summary>
        /// Deserialization constructor: the formatter calls it with the stored SerializationInfo,
        /// and SystemException restores the message and inner exception from it.
        /// </summary>
        protected PolicyException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public PolicyException(System.String message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception reachable through InnerException.
        /// </summary>
        public PolicyException(System.String message, Exception exception)
            : base(message, exception)
        {
        }
    }
}

namespace AlleNo.Extensions
{
    /// <summary>
    /// Holds a qqysjm and a qqyski in plain fields. Neither constructor assigns them, so after new
    /// qqyskh(set), ukaolj returns default(qqysjm), not set, until the setter runs.
    /// </summary>
    internal sealed class qqyskh : System.Security.ISecurityEncodable, qqysjd
    {
        private qqyski attributes;
        private qqysjm permissions;
        public qqyskh(qqysjm permSet)
        {
        }

        public qqyskh(qqysjm permSet, qqyski attributes)
        {
        }

        public qqyski ukaolh
        {
            get
            {
                return attributes;
            }

            set
            {
                attributes = value;
            }
        }

        /// <summary>
        /// Always null; no text is derived from the stored fields.
        /// </summary>
        public string ukaoli => default(string);

        public qqysjm ukaolj
        {
            get
            {
                return permissions;
            }

            set
            {
                permissions = value;
            }
        }

        /// <summary>
        /// Returns the same instance rather than a copy, so setting ukaolh on the result also
        /// changes the original.
        /// </summary>
        public qqyskh rdinsn()
        {
            return this;
        }

        /// <summary>
        /// The base here is object, so Equals and GetHashCode compare by reference: two instances
        /// holding the same set and attributes are unequal.
        /// </summary>
        public override bool Equals(object o)
        {
            return base.Equals(o);
        }

        /// <summary>
        /// Both FromXml overloads discard the element, so a ToXml/FromXml round trip restores
        /// nothing.
        /// </summary>
        public void FromXml(System.Security.SecurityElement et)
        {
        }

        public void FromXml(System.Security.SecurityElement et, qqyskg level)
        {
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Both ToXml overloads return null whatever the qqyskg level.
        /// </summary>
        public System.Security.SecurityElement ToXml()
        {
            return default(System.Security.SecurityElement);
        }

        public System.Security.SecurityElement ToXml(qqyskg level)
        {
            return default(System.Security.SecurityElement);
        }
    }

    /// <summary>
    /// Wraps an X509Certificate. The constructor leaves the field null, so huevpn reads null until
    /// its setter is called.
    /// </summary>
    internal sealed class qqyskk : System.Security.ISecurityEncodable, qqysjd, qqyskd
    {
        private X509Certificate certificate;
        public qqyskk(X509Certificate certificate)
        {
        }

        public X509Certificate huevpn
        {
            get
            {
                return certificate;
            }

            set
            {
                certificate = value;
            }
        }

        /// <summary>
        /// Answers false for every evidence object, null included, so no evidence ever matches and
        /// callers always take the non-match branch.
        /// </summary>
        public bool ymkcwr(qqyrvo evidence)
        {
            return default(bool);
        }

        /// <summary>
        /// Returns this, not a fresh object, so a certificate assigned through huevpn on either
        /// reference is visible through both.
        /// </summary>
        public qqyskd ymkcws()
        {
            return this;
        }

        /// <summary>
        /// The base is object, so equality is by reference and ignores the stored certificate.
        /// </summary>
        public override bool Equals(object o)
        {
            return base.Equals(o);
        }

        /// <summary>
        /// Both FromXml overloads ignore the element and the level, leaving huevpn unchanged.
        /// </summary>
        public void FromXml(System.Security.SecurityElement e)
        {
        }

        public void FromXml(System.Security.SecurityElement e, qqyskg level)
        {
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// Returns null in both overloads, so serialization yields no element.
        /// </summary>
        public System.Security.SecurityElement ToXml()
        {
            return default(System.Security.SecurityElement);
        }

        public System.Security.SecurityElement ToXml(qqyskg level)
        {
            return default(System.Security.SecurityElement);
        }
    }

    /// <summary>
    /// Stores one site string through xegjjc. The constructor argument is dropped, so xegjjc starts
    /// as null.
    /// </summary>
    internal sealed class qqyskm : System.Security.ISecurityEncodable, qqysjd, qqyskd
    {
        private System.String site;
        public qqyskm(System.String site)
        {
        }

        public System.String xegjjc
        {
            get
            {
                return site;
            }

            set
            {
                site = value;
            }
        }

        public bool ymkcwr(qqyrvo evidence)
        {
            return default(bool);
        }

        /// <summary>
        /// Returns null, whereas qqyskk, qqysko and qqyskv return themselves, so code that calls
        /// ymkcws across qqyskd implementers must check for null.
        /// </summary>
        public qqyskd ymkcws()
        {
            return default(qqyskd);
        }

        public override bool Equals(object o)
        {
            return base.Equals(o);
        }

        public void FromXml(System.Security.SecurityElement e)
        {
        }

        public void FromXml(System.Security.SecurityElement e, qqyskg level)
        {
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// object.ToString yields the type's full name, AlleNo.Extensions.qqyskm, not the stored
        /// site.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }

        public System.Security.SecurityElement ToXml()
        {
            return default(System.Security.SecurityElement);
        }

        public System.Security.SecurityElement ToXml(qqyskg level)
        {
            return default(System.Security.SecurityElement);
        }
    }

    /// <summary>
    /// Keeps a name, a qqysmy and a Version in three independent fields. The constructor sets none
    /// of them, so Name, hvrkhx and hvrkhy read null until assigned.
    /// </summary>
    internal sealed class qqysko : System.Security.ISecurityEncodable, qqysjd, qqyskd
    {
        private System.String name;
        private qqysmy publicKey;
        private System.Version version;
        public qqysko(qqysmy blob, System.String name, System.Version version)
        {
        }

        public System.String Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public qqysmy hvrkhx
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

        public System.Version hvrkhy
        {
            get
            {
                return version;
            }

            set
            {
                version = value;
            }
        }

        /// <summary>
        /// Returns false for all evidence, whatever name, key or version has been set.
        /// </summary>
        public bool ymkcwr(qqyrvo evidence)
        {
            return default(bool);
        }

        /// <summary>
        /// Returns the same instance, so later changes to Name or hvrkhy through either reference
        /// are shared.
        /// </summary>
        public qqyskd ymkcws()
        {
            return this;
        }

        public override bool Equals(object o)
        {
            return base.Equals(o);
        }

        public void FromXml(System.Security.SecurityElement e)
        {
        }

        public void FromXml(System.Security.SecurityElement e, qqyskg level)
        {
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Falls through to object.ToString, which yields AlleNo.Extensions.qqysko rather than the
        /// stored name or version.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }

        public System.Security.SecurityElement ToXml()
        {
            return default(System.Security.SecurityElement);
        }

        public System.Security.SecurityElement ToXml(qqyskg level)
        {
            return default(System.Security.SecurityElement);
        }
    }

    /// <summary>
    /// Mutable holder of four flags, a qqyskq and a qqysig, exposed through plain getters and
    /// setters with no validation. Both constructors leave every field at its default, so all flags
    /// start false and both references start null, even when a qqyskq is passed.
    /// </summary>
    internal sealed class qqyskp
    {
        private bool ignorePersistedDecision;
        private bool keepAlive;
        private bool noPrompt;
        private bool persist;
        private qqyskq uiContext;
        private qqysig previousIdentity;
        public qqyskp()
        {
        }

        public qqyskp(qqyskq uiContext)
        {
        }

        /// <summary>
        /// Each flag is independent: setting one never changes another, so any combination, such as
        /// mbcwgv true with mbcwgw false, is kept exactly as given.
        /// </summary>
        public bool mbcwgt
        {
            get
            {
                return ignorePersistedDecision;
            }

            set
            {
                ignorePersistedDecision = value;
            }
        }

        public bool mbcwgu
        {
            get
            {
                return keepAlive;
            }

            set
            {
                keepAlive = value;
            }
        }

        public bool mbcwgv
        {
            get
            {
                return noPrompt;
            }

            set
            {
                noPrompt = value;
            }
        }

        public bool mbcwgw
        {
            get
            {
                return persist;
            }

            set
            {
                persist = value;
            }
        }

        public qqyskq mbcwgx
        {
            get
            {
                return uiContext;
            }

            set
            {
                uiContext = value;
            }
        }

        public qqysig mbcwgy
        {
            get
            {
                return previousIdentity;
            }

            set
            {
                previousIdentity = value;
            }
        }
    }

    /// <summary>
    /// Second qqysjv subclass. Like qqyske, it hands the base default values and drops both
    /// constructor arguments, the qqyskh included.
    /// </summary>
    [Obsolete("Code Access Security is not supported or honored by the runtime.", false)]
    internal sealed class qqyskr : qqysjv
    {
        public qqyskr(qqyskd membershipCondition, qqyskh policy)
            : base(default(qqysfj), default(object))
        {
        }

        public override string vstgpp => default(string);

        public override qqysjv vxuekr()
        {
            return default(qqysjv);
        }

        /// <summary>
        /// Returns null for any evidence, so the qqyskh passed to the constructor is never
        /// surfaced.
        /// </summary>
        public override qqyskh vxueks(qqyrvo evidence)
        {
            return default(qqyskh);
        }

        public override qqysjv vxuekt(qqyrvo evidence)
        {
            return default(qqysjv);
        }
    }

    /// <summary>
    /// Holds one url string through hmmdpn; the constructor does not store its argument, so hmmdpn
    /// starts as null.
    /// </summary>
    internal sealed class qqyskt : System.Security.ISecurityEncodable, qqyskd, qqysjd
    {
        private System.String url;
        public qqyskt(System.String url)
        {
        }

        public System.String hmmdpn
        {
            get
            {
                return url;
            }

            set
            {
                url = value;
            }
        }

        public bool ymkcwr(qqyrvo evidence)
        {
            return default(bool);
        }

        /// <summary>
        /// Returns null, as qqyskm does, rather than this.
        /// </summary>
        public qqyskd ymkcws()
        {
            return default(qqyskd);
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public void FromXml(System.Security.SecurityElement e)
        {
        }

        public void FromXml(System.Security.SecurityElement e, qqyskg level)
        {
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Produces the type name AlleNo.Extensions.qqyskt, not the stored url.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }

        public System.Security.SecurityElement ToXml()
        {
            return default(System.Security.SecurityElement);
        }

        public System.Security.SecurityElement ToXml(qqyskg level)
        {
            return default(System.Security.SecurityElement);
        }
    }

    /// <summary>
    /// Holds one qqysjk through mivdko. The constructor drops its argument, so mivdko starts at
    /// default(qqysjk).
    /// </summary>
    internal sealed class qqyskv : System.Security.ISecurityEncodable, qqyskd, qqysjd
    {
        private qqysjk zone;
        public qqyskv(qqysjk zone)
        {
        }

        public qqysjk mivdko
        {
            get
            {
                return zone;
            }

            set
            {
                zone = value;
            }
        }

        public bool ymkcwr(qqyrvo evidence)
        {
            return default(bool);
        }

        /// <summary>
        /// Returns this, so the zone set through either reference is shared.
        /// </summary>
        public qqyskd ymkcws()
        {
            return this;
        }

        public override bool Equals(object o)
        {
            return base.Equals(o);
        }

        public void FromXml(System.Security.SecurityElement e)
        {
        }

        public void FromXml(System.Security.SecurityElement e, qqyskg level)
        {
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return base.ToString();
        }

        public System.Security.SecurityElement ToXml()
        {
            return default(System.Security.SecurityElement);
        }

        public System.Security.SecurityElement ToXml(qqyskg level)
        {
            return default(System.Security.SecurityElement);
        }
    }

    /// <summary>
    /// CodeAccessSecurityAttribute subclass with a qqysky and four independent booleans.
    /// AllowMultiple lets it be applied several times to one target, and Inherited false keeps
    /// reflection from reporting it on derived classes or overriding members.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Assembly | System.AttributeTargets.Class | System.AttributeTargets.Constructor | System.AttributeTargets.Method | System.AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
    internal sealed class qqyskx : CodeAccessSecurityAttribute
    {
        private qqysky flags;
        private bool protectData;
        private bool unprotectData;
        private bool protectMemory;
        private bool unprotectMemory;
        /// <summary>
        /// The action argument is not passed on; the base always receives qqytdz.bvtfwh(1) cast to
        /// SecurityAction.
        /// </summary>
        public qqyskx(SecurityAction action)
            : base((SecurityAction)qqytdz.bvtfwh(1))
        {
        }

        public qqysky sfdeqx
        {
            get
            {
                return flags;
            }

            set
            {
                flags = value;
            }
        }

        public bool sfdeqy
        {
            get
            {
                return protectData;
            }

            set
            {
                protectData = value;
            }
        }

        public bool sfdeqz
        {
            get
            {
                return unprotectData;
            }

            set
            {
                unprotectData = value;
            }
        }

        public bool sfdera
        {
            get
            {
                return protectMemory;
            }

            set
            {
                protectMemory = value;
            }
        }

        public bool sfderb
        {
            get
            {
                return unprotectMemory;
            }

            set
            {
                unprotectMemory = value;
            }
        }

        /// <summary>
        /// Returns null whatever flags were set, so the attribute produces no IPermission.
        /// </summary>
        public override System.Security.IPermission CreatePermission()
        {
            return default(System.Security.IPermission);
        }
    }

    /// <summary>
    /// Overrides the IPermission-style members declared by qqysiz and implements qqyslr. It has no
    /// fields, so the qqysla flags and path lists given to its constructors and methods are not
    /// kept.
    /// </summary>
    internal sealed class qqyskz : qqysiz, qqyslr
    {
        public qqyskz(qqysla flag, System.String pathList)
        {
        }

        public qqyskz(qqysnn state)
        {
        }

        /// <summary>
        /// sdwtfi and sdwtfk have empty bodies, so a later sdwtfj call returns null no matter what
        /// paths were supplied.
        /// </summary>
        public void sdwtfi(qqysla flag, System.String pathList)
        {
        }

        /// <summary>
        /// Returns null, unlike qqyslf.Copy, which returns its own instance.
        /// </summary>
        public override System.Security.IPermission Copy()
        {
            return default(System.Security.IPermission);
        }

        public override void FromXml(System.Security.SecurityElement esd)
        {
        }

        public System.String sdwtfj(qqysla flag)
        {
            return default(System.String);
        }

        /// <summary>
        /// Intersect and Union return null, and IsSubsetOf returns false, for any target, null
        /// included.
        /// </summary>
        public override System.Security.IPermission Intersect(System.Security.IPermission target)
        {
            return default(System.Security.IPermission);
        }

        public override bool IsSubsetOf(System.Security.IPermission target)
        {
            return default(bool);
        }

        /// <summary>
        /// Always false, independent of any flag or path passed earlier.
        /// </summary>
        public bool yuorie()
        {
            return default(bool);
        }

        public void sdwtfk(qqysla flag, System.String pathList)
        {
        }

        public override System.Security.SecurityElement ToXml()
        {
            return default(System.Security.SecurityElement);
        }

        public override System.Security.IPermission Union(System.Security.IPermission other)
        {
            return default(System.Security.IPermission);
        }
    }

    /// <summary>
    /// Three independent string properties that start null. CreatePermission reads none of them and
    /// returns null.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Assembly | System.AttributeTargets.Class | System.AttributeTargets.Constructor | System.AttributeTargets.Method | System.AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
    internal sealed class qqyslb : CodeAccessSecurityAttribute
    {
        private System.String allValue;
        private System.String readValue;
        private System.String writeValue;
        /// <summary>
        /// Same base call as qqyskx: the action argument has no effect on the base.
        /// </summary>
        public qqyslb(SecurityAction action)
            : base((SecurityAction)qqytdz.bvtfwh(1))
        {
        }

        public System.String ytakao
        {
            get
            {
                return allValue;
            }

            set
            {
                allValue = value;
            }
        }

        public System.String ytakap
        {
            get
            {
                return readValue;
            }

            set
            {
                readValue = value;
            }
        }

        public System.String ytakaq
        {
            get
            {
                return writeValue;
            }

            set
            {
                writeValue = value;
            }
        }

        public override System.Security.IPermission CreatePermission()
        {
            return default(System.Security.IPermission);
        }
    }

    /// <summary>
    /// Two independent boolean properties, both false after construction. CreatePermission ignores
    /// them and returns null.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Assembly | System.AttributeTargets.Class | System.AttributeTargets.Constructor | System.AttributeTargets.Method | System.AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
    internal sealed class qqysle : CodeAccessSecurityAttribute
    {
        private bool open;
        private bool save;
        public qqysle(SecurityAction action)
            : base((SecurityAction)qqytdz.bvtfwh(1))
        {
        }

        public bool rguvip
        {
            get
            {
                return open;
            }

            set
            {
                open = value;
            }
        }

        public bool rguviq
        {
            get
            {
                return save;
            }

            set
            {
                save = value;
            }
        }

        public override System.Security.IPermission CreatePermission()
        {
            return default(System.Security.IPermission);
        }
    }

    /// <summary>
    /// Keeps two qqyslg values exposed through rieero and rieerp. None of the five constructors
    /// stores its access, control, path or state arguments, so both fields start at
    /// default(qqyslg).
    /// </summary>
    internal sealed class qqyslf : qqysiz, qqyslr
    {
        private qqyslg allFiles;
        private qqyslg allLocalFiles;
        public qqyslf(qqyslg access, System.String path)
        {
        }

        public qqyslf(qqyslg access, System.String[] pathList)
        {
        }

        public qqyslf(qqyslg access, qqyrvq control, System.String path)
        {
        }

        public qqyslf(qqyslg access, qqyrvq control, System.String[] pathList)
        {
        }

        public qqyslf(qqysnn state)
        {
        }

        public qqyslg rieero
        {
            get
            {
                return allFiles;
            }

            set
            {
                allFiles = value;
            }
        }

        public qqyslg rieerp
        {
            get
            {
                return allLocalFiles;
            }

            set
            {
                allLocalFiles = value;
            }
        }

        /// <summary>
        /// aphyqn, aphyqo, aphyqq and aphyqr accept single paths or arrays but have empty bodies,
        /// so rieero and rieerp stay unchanged and aphyqp still returns null.
        /// </summary>
        public void aphyqn(qqyslg access, System.String path)
        {
        }

        public void aphyqo(qqyslg access, System.String[] pathList)
        {
        }

        /// <summary>
        /// Returns this instance, not a copy: assigning rieero on the result also changes the
        /// original.
        /// </summary>
        public override System.Security.IPermission Copy()
        {
            return this;
        }

        public override bool Equals(object o)
        {
            return base.Equals(o);
        }

        public override void FromXml(System.Security.SecurityElement esd)
        {
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns null for every qqyslg, not an empty array.
        /// </summary>
        public System.String[] aphyqp(qqyslg access)
        {
            return default(System.String[]);
        }

        public override System.Security.IPermission Intersect(System.Security.IPermission target)
        {
            return default(System.Security.IPermission);
        }

        /// <summary>
        /// False for any target; yuorie below is likewise always false.
        /// </summary>
        public override bool IsSubsetOf(System.Security.IPermission target)
        {
            return default(bool);
        }

        public bool yuorie()
        {
            return default(bool);
        }

        public void aphyqq(qqyslg access, System.String path)
        {
        }

        public void aphyqr(qqyslg access, System.String[] pathList)
        {
        }

        public override System.Security.SecurityElement ToXml()
        {
            return default(System.Security.SecurityElement);
        }

        /// <summary>
        /// Returns null, so combining with another permission yields nothing to use.
        /// </summary>
        public override System.Security.IPermission Union(System.Security.IPermission other)
        {
            return default(System.Security.IPermission);
        }
    }
}
