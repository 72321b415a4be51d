/*
 * Walks a reader one column group at a time, decides which data types each column carries, and
 * records candidate type lists. DataColumnMatcher keeps its progress in shared fields:
 * MoveToNextColumn sets xcayxo and xcayxn, TryCollectColumnTypes rebuilds xcayxq, MatchColumnTypes
 * sets xcayxp, and ConvertColumnCells reads all of them to rewrite cells whose type changed.
 * DataColumnBuilder holds cell groups and accepts a new type list only when it has fewer null
 * entries than the one already stored. DataColumnBuilding keeps per-column state and resolves a
 * table column from the column's type.
 */
using IronXL;
using System;
using System.Data;
using System.Linq;


namespace AlleNo.Extensions
{
    internal partial struct DataTableBuilder
    {
        internal sealed partial class DataColumnMatcher
        {
            #region Methods

            /// <summary>
            /// Returns false when the reader cannot advance. When it moves from one non-null group
            /// into a different group, it continues only if the xcayxt check passes. It then skips
            /// every group listed in xcayyc.
            /// </summary>
            private bool MoveToNextColumn(fkglrb.ankihq reader)
            {
                if (!reader.qofcih())
                    return false;

                xcayxo = reader.xcyvge;
                fkgltw current = reader.xcyvgf;
                // Runs only on a real change of group: staying in the same group, or starting from
                // no group, skips the xcayxt check.
                if (!ReferenceEquals(xcayxn, current) && xcayxn != null)
                {
                    if (!fkglqe.ocxfjz<fkglpy>(xcayxt) && !fkglqe.ocxfka<fkglpy>(xcayxt).udtcqh.bsqlfo().wuacsc)
                        return false;
                }
                xcayxn = current;

                while (xcayyc.Contains(xcayxn))
                {
                    // Consumes every remaining entry of the skipped group, so the outer loop next
                    // sees the following group.
                    while (ReferenceEquals(reader.xcyvgf, xcayxn))
                        reader.qofcih();

                    xcayxo = reader.xcyvge;
                    xcayxn = reader.xcyvgf;
                    // Stops skipping once the reader reports xcyvgj, so the caller gets false
                    // instead of a group.
                    if (reader.xcyvgj)
                        return false;
                }
                return true;
            }

            private bool TryCollectColumnTypes()
            {
                // Each of these must be set before counting; any missing one ends collection
                // without touching xcayxq.
                if (xcayxo == null || xcayxk == null || xcayxq == null)
                    return false;
                if (((int)xcayxi & fkgozg.fmodpn(2248)) != 0)
                    return false;
                if (!xcayxo.nbgwkd)
                    return false;

                int usedCount = 0;
                // Counts only the indices from the start position qcbjxn up to the source length
                // where ykjyam reports the slot as used.
                for (int index = xcayxk.qcbjxn; index < xcayxo.jgjwii.dnsxxu; index++)
                {
                    if (xcayxo.ykjyam(index))
                        usedCount++;
                }

                // Example: start 2 with 3 used slots gives 5; with 7 known types, 5 < 6 so
                // collection fails; with 6 types, 5 < 5 is false and collection proceeds.
                if (xcayxk.qcbjxn + usedCount < xcayxq.dnsxxu - 1)
                    return false;
                // The out argument replaces xcayxq, so on success later steps see the rebuilt
                // list.
                return DataTableBuilder.gktyhd(xcayxo.jgjwii, xcayxk.qcbjxn, out xcayxq);
            }

            /// <summary>
            /// Chooses the column's type list in a fixed order: declared types when the counts
            /// agree, failure when declared types exist but disagree, otherwise inference, and
            /// Deferred when inference fails.
            /// </summary>
            private MatchResult MatchColumnTypes()
            {
                fkgluh declaredTypes = xcayxj.otxemi;
                fkglrv column = xcayxo as fkglrv;
                // A source that is not an fkglrv has no type list of its own to compare, so the
                // declared types are taken as they are.
                if (column == null || column.nbgwkx.dnsxxu == declaredTypes.dnsxxu)
                {
                    xcayxp = declaredTypes;
                    return MatchResult.Matched;
                }

                if (declaredTypes.dnsxxu > 0)
                {
                    // Records the mismatch on xcayxy only while xcayxy converts to false.
                    if (!(bool)xcayxy)
                        xcayxy.bsqlfu(column, xcayxn);
                    return MatchResult.Failed;
                }

                if (fkglrd.uoeaal(xcayxg, column, xcayxq, xcayxk, out xcayxp))
                    return MatchResult.Matched;
                if (!xcayxs.hwpgce(xcayxp))
                    return MatchResult.Deferred;

                fkgluh columnTypes = column.nbgwkx;
                // Stores the inferred list when its length matches the column's own list;
                // otherwise stores the column's list.
                if (columnTypes != null && xcayxp != null && columnTypes.dnsxxu == xcayxp.dnsxxu)
                    xcayxx.baxjns(column, xcayxn, xcayxp);
                else
                    xcayxx.baxjns(column, xcayxn, columnTypes);
                return MatchResult.Deferred;
            }

            /// <summary>
            /// Rebuilds xcayxq for the current group, then converts each flagged cell whose stored
            /// type is no longer the same object as the new type. qcbjxp must hold at least as many
            /// cells as xcayxq has types.
            /// </summary>
            private void ConvertColumnCells()
            {
                xcayxq = fkgluj.kkjsbq(xcayxq, xcayxn, xcayxp);
                if (xcayxk.qcbjxp == null || xcayxk.qcbjxp.Count == 0)
                    return;

                fkglru converter = null;
                for (int index = 0; index < xcayxq.dnsxxu; index++)
                {
                    DataCell cell = xcayxk.qcbjxp[index];
                    if (!cell.wujjdo)
                        continue;

                    DataTypeInfo type = xcayxq[index];
                    if (ReferenceEquals(type, cell.wujjdq))
                        continue;

                    // The converter is created at most once per call, and only when a cell needs
                    // it.
                    if (converter == null)
                        converter = vxnxwu(xcayxo, xcayxj.otxemk);
                    xcayxk.qcbjxp[index] = vxnxwt(converter, xcayxq[index], index);
                }
            }

            /// <summary>
            /// Searches nested groups recursively. Example: a group whose second member is a group
            /// containing a null member returns true; a type that is not an fkgltw returns false.
            /// </summary>
            private static bool HasMissingType(DataTypeInfo type)
            {
                fkgltw group = type as fkgltw;
                if (group == null)
                    return false;

                fkgluh members = group.wuacrl;
                for (int index = 0; index < members.dnsxxu; index++)
                {
                    DataTypeInfo member = members[index];
                    if (member == null)
                        return true;
                    if (member is fkgltw && HasMissingType(member))
                        return true;
                }
                return false;
            }

            private void ReportUnusedNames()
            {
                fkglsf kind = xcayxj.otxemj;
                // Reports only for the kind selected by fkgozg.fmodpn(4), and only when jhmsml
                // holds at least one entry.
                if ((int)kind == fkgozg.fmodpn(4) && xcayxs.jhmsml.uxasyi.dnsxxu > 0)
                    fkgltv.yjmeum(new fkgluu(xcayxs.jhmsml));
            }

            private Microsoft.CSharp.RuntimeBinder.RuntimeBinderException CreateTypeError(bool converted)
            {
                // When converted, the error carries the single value taken from jhmsml; otherwise
                // it carries the whole group.
                if (converted)
                    return fkglvf.dthycr((fkgluv)fkgozg.fmodpn(4318), new fkglvb[] { (fkglvb)(DataTypeInfo)xcayxs.jhmsml.bsqlfo() });
                return fkglvf.dthycr((fkgluv)fkgozg.fmodpn(4319), new fkglvb[] { (fkglvb)xcayxs.jhmsml });
            }

            #endregion

            /// <summary>
            /// Outcome of MatchColumnTypes.
            /// </summary>
            private enum MatchResult
            {
                Matched = 0,
                Deferred = 1,
                Failed = 2,
            }
        }

        internal sealed class DataColumnBuilder
        {
            #region Fields

            private DataCellGroup m_convertedGroup;
            private readonly DataCellGroup m_namesGroup;
            private readonly DataCellGroup m_typesGroup;

            #endregion

            #region Construction

            /// <summary>
            /// Every group starts empty and non-null.
            /// </summary>
            public DataColumnBuilder()
            {
                this.jhmsml = new DataCellGroup();
                this.jhmsmm = new DataCellGroup();
                this.m_namesGroup = new DataCellGroup();
                this.m_typesGroup = new DataCellGroup();
            }

            #endregion

            #region Properties

            public DataCellGroup jhmsml { get; set; }

            public DataCellGroup jhmsmm
            {
                set { m_convertedGroup = value; }
            }

            public DataCellGroup jhmsmn
            {
                get { return m_namesGroup; }
            }

            public DataCellGroup jhmsmo
            {
                get { return m_typesGroup; }
            }

            #endregion

            #region Methods

            /// <summary>
            /// Counts only top-level null entries; nested groups are not searched here.
            /// </summary>
            private static int CountMissing(fkgluh types)
            {
                int missing = 0;
                for (int index = 0; index < types.dnsxxu; index++)
                {
                    if (types[index] == null)
                        missing++;
                }
                return missing;
            }

            /// <summary>
            /// Returns true only when the candidate has strictly fewer gaps. On a top-level tie,
            /// nulls inside groups at shared positions are added. Example: both lists have one
            /// null, and current's first entry is a group with one null member; current reaches 2
            /// against 1, so the candidate wins.
            /// </summary>
            private static bool HasFewerMissing(fkgluh current, fkgluh candidate)
            {
                int currentMissing = CountMissing(current);
                int candidateMissing = CountMissing(candidate);
                if (currentMissing == candidateMissing)
                {
                    // Only positions present in both lists are compared.
                    int count = current.dnsxxu > candidate.dnsxxu ? candidate.dnsxxu : current.dnsxxu;
                    for (int index = 0; index < count; index++)
                    {
                        fkgltw currentGroup = current[index] as fkgltw;
                        if (currentGroup != null)
                            currentMissing += CountMissing(currentGroup.wuacrl);

                        fkgltw candidateGroup = candidate[index] as fkgltw;
                        if (candidateGroup != null)
                            candidateMissing += CountMissing(candidateGroup.wuacrl);
                    }
                }
                return candidateMissing < currentMissing;
            }

            public bool hwpgce(fkgluh types)
            {
                // With no type list recorded yet, any candidate, even null, is accepted.
                if (jhmsmo.fjcsix == null)
                    return true;
                // With a list already recorded, a null candidate is rejected.
                if (types == null)
                    return false;
                return HasFewerMissing(jhmsmo.uxasyi, types);
            }

            #endregion
        }

        private sealed partial class DataColumnBuilding
        {
            #region Fields

            private DataCell m_tableColumn;
            private readonly DataTableBuilder m_builder;
            private readonly DataCell m_typesCell;
            private readonly DataTypeInfo m_declaredType;
            private readonly DataTypeInfo m_columnType;
            private readonly bool m_isInferred;
            private DataColumn m_column;

            #endregion

            #region Construction

            /// <summary>
            /// The table column always starts unset; only TryResolveTableColumn assigns it.
            /// </summary>
            public DataColumnBuilding(DataTableBuilder builder, DataCell typesCell, DataTypeInfo declaredType, DataTypeInfo columnType, bool isInferred, DataColumn column)
            {
                m_builder = builder;
                m_typesCell = typesCell;
                m_declaredType = declaredType;
                m_columnType = columnType;
                m_isInferred = isInferred;
                m_column = column;
                m_tableColumn = null;
            }

            #endregion

            #region Properties

            /// <summary>
            /// Stays null until TryResolveTableColumn runs for an inferred column.
            /// </summary>
            public DataCell brndqb
            {
                get { return m_tableColumn; }
            }

            #endregion

            #region Methods

            private bool TryResolveTableColumn()
            {
                fkglqy kind = m_columnType.xcsnrk;
                // Returns false unless the column type has one of two kinds or carries the ugcyfq
                // flag.
                if ((int)kind != fkgozg.fmodpn(25)
                    && (int)kind != fkgozg.fmodpn(21)
                    && !m_columnType.ugcyfq((fkglpq)fkgozg.fmodpn(47)))
                    return false;

                // Returns true even when the column is not inferred, leaving the table column
                // null. The fkglsx case builds from the type alone; other cells are passed along.
                if (m_isInferred)
                    m_tableColumn = m_typesCell is fkglsx ? fkglqw.pcqepo(m_columnType) : fkglqw.pcqepa(m_columnType, m_typesCell);
                return true;
            }

            private bool ResolveNestedColumn(fkgltw group)
            {
                // Dispatch order: a source passing yiawpq goes straight to ryqdvr.
                fkglrp source = group.wuacrh;
                if (source.yiawpq())
                    return ryqdvr(group);

                // When wuacsb is set, ryqdvs is tried first and ryqdvq is the fallback.
                if (m_columnType.wuacsb)
                {
                    if (ryqdvs(group))
                        return true;
                    return ryqdvq(group);
                }

                // ryqdvt is tried only when both the source and the column type report wuacrw;
                // ryqdvq is the final fallback.
                if (source.yiawpf().wuacrw && m_columnType.wuacrw && ryqdvt(group))
                    return true;
                return ryqdvq(group);
            }

            #endregion
        }
    }
}
