/*
 * Resolves members and entries listed in two static descriptor tables on first request and caches
 * them per instance. A member id leads to its descriptor, which gives the containing type, name,
 * kind, arity, two modifier flags and an encoded signature. FindMember decodes the signature into
 * a return type and parameter list, then scans the type's same-named candidates for one that
 * matches all of them. An entry is resolved through its member id and, optionally, an alternate
 * member id, and both must agree on the entry. The xkiowv field must be assigned before any
 * resolution, because the retry paths call into it.
 */
namespace IronXL.Extensions
{
    internal sealed partial class yexocs
    {
        private readonly yexodv context;

        /// <summary>
        /// Used on retry paths: when a lookup finds nothing, spemlr or spemlt is called on it and
        /// the lookup is repeated once.
        /// </summary>
        internal yexoah xkiowv;

        /// <summary>
        /// The signature FindMember(yexocx) tries first; fallbackSignature is used only when this
        /// one finds no member.
        /// </summary>
        private static readonly int[] primarySignature;

        private static readonly int[] fallbackSignature;

        /// <summary>
        /// Indexed by entry id; GetEntryDescriptor asserts that each descriptor's own id equals its
        /// index.
        /// </summary>
        private static readonly yexocr[] entryDescriptors;

        /// <summary>
        /// Indexed by member id, with the same index-equals-id rule as entryDescriptors.
        /// </summary>
        private static readonly yexocq[] memberDescriptors;

        /// <summary>
        /// Lazy cache filled by GetMember. A null result is not stored, so a member that failed to
        /// resolve is looked up again on every later request.
        /// </summary>
        private readonly yexodf[] members = new yexodf[yexryu.qobowp(469)];

        /// <summary>
        /// Lazy cache filled by GetEntry, with the same retry-on-null behaviour as members.
        /// </summary>
        private readonly yexodm[] entries = new yexodm[yexryu.qobowp(4)];

        public yexocs(yexodv context)
        {
            this.context = context;
        }

        /// <summary>
        /// Unlike GetEntry, reports a diagnostic naming the entry's type and name when it cannot be
        /// resolved, and still returns null to the caller.
        /// </summary>
        public yexodm baamys(yexocm id)
        {
            yexodm entry = this.GetEntry(id);
            if (entry == null)
                this.ReportMissingEntry(id);
            return entry;
        }

        public yexodf zqn(yexocl id)
        {
            yexodf member = this.GetMember(id);
            if (member == null)
                this.ReportMissingMember(id);
            return member;
        }

        /// <summary>
        /// Looks up a member on the given type using the primary signature, then the fallback
        /// signature. The report flag decides whether a miss raises a diagnostic carrying the type
        /// as its argument.
        /// </summary>
        public yexodf baamyq(yexocx type, bool report)
        {
            yexodf member = this.FindMember(type);
            if (member == null && report)
            {
                yexohw diagnostics = this.GetDiagnostics();
                int messageId = yexryu.qobowp(850);
                yexohq[] arguments = new yexohq[yexryu.qobowp(0)];
                arguments[yexryu.qobowp(1)] = (yexohq)(yexods)type;
                diagnostics.shjtnl((yexohk)messageId, arguments);
            }
            return member;
        }

        private static void Assert(bool condition)
        {
        }

        private yexodf LookupMember(yexocl id)
        {
            return this.GetMember(id);
        }

        private yexodf GetMember(yexocl id)
        {
            bool inRange = (int)id <= yexryu.qobowp(1) ? yexryu.qobowp(1) != 0 : (int)id < yexryu.qobowp(469);
            Assert(inRange);
            if (this.members[(int)id] == null)
                this.members[(int)id] = this.CreateMember(id);
            return this.members[(int)id];
        }

        private yexodm GetEntry(yexocm id)
        {
            bool inRange = (int)id <= yexryu.qobowp(1) ? yexryu.qobowp(1) != 0 : (int)id < yexryu.qobowp(469);
            Assert(inRange);
            if (this.entries[(int)id] == null)
                this.entries[(int)id] = this.CreateEntry(id);
            return this.entries[(int)id];
        }

        private yexodm CreateEntry(yexocm id)
        {
            // Gathers the entry's name, member id and alternate id from its descriptor before
            // resolving.
            return this.ResolveEntry(id, this.GetEntryName(id), GetEntryMemberId(id), GetEntryAlternateId(id));
        }

        /// <summary>
        /// Returns the entry only when its member resolves, the member's zsb() returns an entry
        /// whose yeyipv is the same reference as name, and the entry is not flagged by wxyvtd().
        /// </summary>
        private yexodm ResolveEntry(yexocm id, yexoaj name, yexocl memberId, yexocl alternateId)
        {
            yexodf alternate = null;
            yexodf member = this.LookupMember(memberId);
            // The qobowp(469) value marks "no alternate member"; with it, the alternate checks
            // below are skipped entirely.
            if ((int)alternateId != yexryu.qobowp(469))
                alternate = this.LookupMember(alternateId);
            // Only when neither member resolves is spemlr called with the entry's type and name,
            // after which both lookups are repeated.
            if (member == null && alternate == null)
            {
                this.xkiowv.spemlr(this.ResolveType(GetEntryType(id)), name);
                member = this.LookupMember(memberId);
                if ((int)alternateId != yexryu.qobowp(469))
                    alternate = this.LookupMember(alternateId);
            }
            // fohclf is applied to the alternate and to the member before the entry is read from
            // the member.
            if (alternate != null)
                alternate.fohclf((yexoch)yexryu.qobowp(4));
            if (member == null)
                return null;
            member.fohclf((yexoch)yexryu.qobowp(4));
            yexodm entry = member.zsb();
            // A second spemlr call is made if the member exists but has no entry yet; zsb() is
            // then read again.
            if (entry == null)
                this.xkiowv.spemlr(this.ResolveType(GetEntryType(id)), name);
            entry = member.zsb();
            if (entry == null || (object)entry.yeyipv != (object)name)
                return null;
            // When an alternate id is given, the alternate must exist, pass fohclk(), and point to
            // the very same entry object. For example, if the alternate's zsb() returns a
            // different entry than the member's, the whole resolution yields null.
            if ((int)alternateId != yexryu.qobowp(469) && (alternate == null || !alternate.fohclk() || (object)alternate.zsb() != (object)entry))
                return null;
            if (entry.wxyvtd())
                return null;
            return entry;
        }

        private yexoaj GetEntryName(yexocm id)
        {
            return this.ToName(GetEntryNameId(id));
        }

        private yexodv GetContext()
        {
            return this.context;
        }

        private yexohw GetDiagnostics()
        {
            return this.GetContext().dfytqh();
        }

        private yexogs GetComparer()
        {
            return this.GetContext().ztd();
        }

        private yexodx GetFactory()
        {
            return this.GetContext().ztf();
        }

        private yexoaj GetMemberName(yexocl id)
        {
            return this.ToName(GetMemberNameId(id));
        }

        private yexocx GetContainingType(yexocl id)
        {
            return this.ResolveType(GetMemberType(id));
        }

        private yexoaj ToName(yexoam nameId)
        {
            return yexoai.kuwypm(nameId);
        }

        private yexocx ResolveType(yexoan typeId)
        {
            return this.GetContext().ztj(typeId);
        }

        private static yexoam GetEntryNameId(yexocm id)
        {
            return GetEntryDescriptor(id).xdsxyq;
        }

        private static yexocl GetEntryMemberId(yexocm id)
        {
            return GetEntryDescriptor(id).xdsxyr;
        }

        private static yexoan GetEntryType(yexocm id)
        {
            return GetMemberDescriptor(GetEntryMemberId(id)).pkekme;
        }

        private static yexocl GetEntryAlternateId(yexocm id)
        {
            return GetEntryDescriptor(id).xdsxys;
        }

        private void ReportMissingEntry(yexocm id)
        {
            // The entry's type comes from its member's descriptor; its name comes from the entry
            // descriptor itself.
            this.ReportMissing(GetEntryType(id), GetEntryNameId(id));
        }

        private static yexocr GetEntryDescriptor(yexocm id)
        {
            bool inRange = (int)id <= yexryu.qobowp(1) ? yexryu.qobowp(1) != 0 : (int)id < yexryu.qobowp(4);
            Assert(inRange);
            Assert(entryDescriptors[(int)id].xdsxyp == id);
            return entryDescriptors[(int)id];
        }

        private static yexocq GetMemberDescriptor(yexocl id)
        {
            bool inRange = (int)id <= yexryu.qobowp(1) ? yexryu.qobowp(1) != 0 : (int)id < yexryu.qobowp(469);
            Assert(inRange);
            Assert(memberDescriptors[(int)id].pkekmd == id);
            return memberDescriptors[(int)id];
        }

        private static yexoam GetMemberNameId(yexocl id)
        {
            return GetMemberDescriptor(id).pkekmf;
        }

        private static yexoan GetMemberType(yexocl id)
        {
            return GetMemberDescriptor(id).pkekme;
        }

        private static bool IsModifierOne(yexocl id)
        {
            return (int)GetMemberDescriptor(id).pkekmg == yexryu.qobowp(1);
        }

        private static bool IsModifierZero(yexocl id)
        {
            return (int)GetMemberDescriptor(id).pkekmg == yexryu.qobowp(0);
        }

        private static yexodp GetMemberKind(yexocl id)
        {
            return GetMemberDescriptor(id).pkekmh;
        }

        private static int GetMemberArity(yexocl id)
        {
            return GetMemberDescriptor(id).pkekmi;
        }

        private static int[] GetMemberSignature(yexocl id)
        {
            return GetMemberDescriptor(id).pkekmj;
        }

        /// <summary>
        /// Builds a diagnostic with two arguments, the formatted type and the resolved name, under
        /// a fixed message id.
        /// </summary>
        private void ReportMissing(yexoan typeId, yexoam nameId)
        {
            yexohw diagnostics = this.GetDiagnostics();
            int messageId = yexryu.qobowp(3548);
            yexohq[] arguments = new yexohq[yexryu.qobowp(3)];
            arguments[yexryu.qobowp(1)] = (yexohq)yexogm.zul(typeId);
            arguments[yexryu.qobowp(0)] = (yexohq)this.ToName(nameId);
            diagnostics.shjtnl((yexohk)messageId, arguments);
        }

        private void ReportMissingMember(yexocl id)
        {
            this.ReportMissing(GetMemberType(id), GetMemberNameId(id));
        }

        private yexodf FindMember(yexocx type)
        {
            // The fallback signature is consulted only if the primary one yields no member.
            yexodf member = this.FindMember(type, primarySignature);
            if (member == null)
                member = this.FindMember(type, fallbackSignature);
            return member;
        }

        private yexodf FindMember(yexocx type, int[] signature)
        {
            // Uses fixed values for arity, name, kind and both modifier flags; only the type and
            // signature vary.
            return this.FindMember(type, signature, yexryu.qobowp(1), this.ToName((yexoam)yexryu.qobowp(1)), (yexodp)yexryu.qobowp(2), yexryu.qobowp(1) != 0, yexryu.qobowp(1) != 0);
        }

        private yexodf FindMember(yexocx type, int[] signature, int arity, yexoaj name, yexodp kind, bool modifierOne, bool modifierZero)
        {
            // A null containing type yields null, so an unresolvable descriptor type simply
            // produces a missing member.
            if (type == null)
                return null;
            yexogp typeContext = type.ptkqdm();
            // position is passed by reference, so the return-type read and the parameter read
            // share one cursor into the signature array.
            int position = yexryu.qobowp(1);
            yexogo returnType = this.baamyq(signature, ref position, typeContext);
            if (returnType == null)
                return null;
            yexogp parameters = this.ReadParameters(signature, ref position, typeContext);
            if (parameters == null)
                return null;
            // fvevgb is given the arity before either MatchMember call, so the comparer is
            // prepared before any type comparison is made.
            this.GetComparer().fvevgb(arity);
            yexodf member = this.MatchMember(type, arity, name, kind, modifierOne, modifierZero, returnType, parameters);
            if (member == null)
            {
                // On a first miss, spemlt is asked about the type and name, and the match is
                // retried exactly once.
                this.xkiowv.spemlt(type, name);
                member = this.MatchMember(type, arity, name, kind, modifierOne, modifierZero, returnType, parameters);
            }
            return member;
        }

        private yexodf MatchMember(yexocx type, int arity, yexoaj name, yexodp kind, bool modifierOne, bool modifierZero, yexogo returnType, yexogp parameters)
        {
            // Walks the candidates that the context returns for this name and type, each next one
            // obtained from the previous candidate, until it returns null.
            for (yexods candidate = this.GetContext().dfytqh(name, type, yexody.qkdibm); candidate != null; candidate = this.GetContext().dfytqh(candidate, (yexodl)type, yexody.qkdibm))
            {
                if (!candidate.wxyvtl())
                    continue;
                yexodf member = yexodt.wwcmch(candidate);
                // A kind of 0 accepts any member kind; any other kind must equal the member's.
                if (member.wxyvtc() != kind && kind != 0)
                    continue;
                // Both modifier flags and the arity (yeyiph.roapeu) must match exactly.
                if (member.yeyinr != modifierOne || member.yeyiph.roapeu != arity || member.yeyipd != modifierZero)
                    continue;
                // Return and parameter types are compared in the member's own context (yeyiph)
                // with the same comparison option.
                if (!this.GetComparer().fvevfr(member.yeyiot, returnType, null, member.yeyiph, (yexocv)yexryu.qobowp(12)))
                    continue;
                if (!this.GetComparer().fvevfs(((yexode)member).hktdts, parameters, null, member.yeyiph, (yexocv)yexryu.qobowp(12)))
                    continue;
                // The first candidate that passes every check and is not flagged by wxyvtd() wins.
                // A flagged match is skipped and the scan continues.
                if (!member.wxyvtd())
                    return member;
            }
            return null;
        }

        private yexodf CreateMember(yexocl id)
        {
            return this.FindMember(this.GetContainingType(id), GetMemberSignature(id), GetMemberArity(id), this.GetMemberName(id), GetMemberKind(id), IsModifierOne(id), IsModifierZero(id));
        }

        private yexogp ReadParameters(int[] signature, ref int position, yexogp typeContext)
        {
            // The signature stores the parameter count at the cursor, followed by the encoded
            // parameter types.
            int count = signature[position];
            position = position + yexryu.qobowp(0);
            yexogo[] parameterTypes = new yexogo[count];
            for (int index = yexryu.qobowp(1); index < count; index += yexryu.qobowp(0))
            {
                parameterTypes[index] = this.baamyq(signature, ref position, typeContext);
                // One unreadable parameter type aborts the whole read, and that makes FindMember
                // return null.
                if (parameterTypes[index] == null)
                    return null;
            }
            // The factory builds the parameter list from the count and the decoded types.
            return this.GetFactory().cebqnv(count, parameterTypes);
        }
    }
}
