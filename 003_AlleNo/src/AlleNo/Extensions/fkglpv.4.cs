/*
 * Private helpers of the partial struct fkglpv that work on ykjhdj specs and ykjhdl segments.
 * gktyhy clamps both coordinates of a spec against a segment through gktyhz, may ask the segment
 * for an intersection, and builds an fkglsp result. gktyib and gktyic test a requested value
 * against one coordinate of the spec, retrying with the fkgluj.kkjsau form, and report new bounds
 * with a location flag. gktyid and gktyig append new ykjhdl entries to a caller's list, and gktyih
 * merges per-axis comparisons of two segments into one int.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal partial struct fkglpv
    {
#pragma warning disable S3776 // Cognitive Complexity of methods should not be too high
        /// <summary>
        /// Computes x and y bounds from spec.hfckwn and spec.hfckwo against the segment's limits.
        /// It then picks a right value, builds the result from the minima, ORs requestedLocation
        /// into its wujjdn, and passes the intersection (possibly null) and the right value to
        /// gktyfi.
        /// </summary>
        private fkglsp gktyhy(ykjhdj spec, ykjhdl seg, fkglqt op, fkglqx requestedLocation)
        {
            fkglsy xValue = spec.hfckwn, yValue, xMin, xMax, yMin, yMax;
            yValue = spec.hfckwo;
            fkglsy intersection = null;
            // The segment's mstiwj/mstiwh pair feeds the x axis and mstiwk/mstiwi the y axis; the
            // second of each pair becomes gktyhz's closed flag.
            gktyhz(xValue, seg.mstiwj(), seg.mstiwh(), out xMin, out xMax);
            gktyhz(yValue, seg.mstiwk(), seg.mstiwi(), out yMin, out yMax);

            // The segment's efhbol is called only when neither max passes fkglqv.wmgkyv; otherwise
            // intersection stays null when it reaches gktyfi.
            if (!fkglqv.wmgkyv(xMax) && !fkglqv.wmgkyv(yMax))
            {
                intersection = seg.efhbol(this, op, requestedLocation, xMax, yMax);
            }

            fkglug intersectRightF;
            // For two particular hfckwx kinds the right value is a fixed gktygb lookup; every
            // other kind derives it from the segment.
            if ((int)spec.hfckwx == fkgozg.fmodpn(4) || (int)spec.hfckwx == fkgozg.fmodpn(7))
            {
                intersectRightF = gktygb((fkglpq)(uint)fkgozg.fmodpn(9));
            }
            else
            {
                // The errors from gktykb are not used. When efhbon is not the checked kind, xMin's
                // wujjdq is taken instead, and anything not already an fkglua is wrapped by
                // fkgluj.kkjsau; the fixed-lookup branch never gets that wrap.
                intersectRightF = (int)seg.efhbon == fkgozg.fmodpn(7)
                    ? gktykb(op, xMax.wujjdq, yMax.wujjdq, out fkgltw errors)
                    : xMin.wujjdq;
                if (!(intersectRightF is fkglua))
                {
                    intersectRightF = fkgluj.kkjsau(intersectRightF);
                }
            }

            // Only the minima and the right value shape the result here; the maxima matter only
            // through the intersection.
            fkglsp result = fkglqw.pcqept(op, intersectRightF, xMin, yMin);
            result.wujjdn |= requestedLocation;
            result.pqichf = fkgozg.fmodpn(0) != 0;
            gktyfi(intersection, intersectRightF, (fkglqc)fkgozg.fmodpn(1));
            return result;
        }
#pragma warning restore S3776 // Cognitive Complexity of methods should not be too high

        /// <summary>
        /// min is gktyfd(value, limit). When limit is an fkglua, max starts from value, goes
        /// through gktyfh with limit if wmgkyv holds, then through gktyfh with ival.xcsnrg, and
        /// gets gktyft only when closed. For any other limit, max is the same object as min.
        /// </summary>
        private void gktyhz(
            fkglsy value,
            fkglug limit,
            bool closed,
            out fkglsy min,
            out fkglsy max)
        {
            fkglsy result = gktyfd(value, limit);

            fkglsy resultMin, resultMax;

            resultMin = result;
            // The object casts force a reference comparison, so gktyft runs only when gktyfd
            // returned a different instance than the caller's value.
            if ((object)resultMin != (object)value)
            {
                gktyft(resultMin);
            }

            resultMax = value;
            if (limit is fkglua ival)
            {
                if (fkglqv.wmgkyv(resultMax))
                {
                    resultMax = gktyfh(resultMax, limit);
                }

                resultMax = gktyfh(resultMax, ival.xcsnrg);
                if (closed)
                {
                    gktyft(resultMax);
                }
            }
            else
            {
                resultMax = resultMin;
            }

            min = resultMin;
            max = resultMax;
        }

#pragma warning disable S3776 // Cognitive Complexity of methods should not be too high
        /// <summary>
        /// Tests requested against spec.hfckwn with gktyex; on a miss it retries with
        /// fkgluj.kkjsau(requested) and returns the fmodpn(1) flag if that also misses, leaving
        /// newMax and newMin null. On a hit, newMax is the requested value as tested, and newMin
        /// comes from spec.hfckww, wrapped and flagged with the fmodpn(5) bit when spec.hfckwu is
        /// an fkglua.
        /// </summary>
        private bool gktyib(
            ykjhdj spec,
            fkglug requested,
            out fkglqp requestedLocation,
            out fkglug newMax,
            out fkglug newMin)
        {
            newMax = null;
            newMin = null;

            if (gktyex(spec.hfckwn, requested))
            {
                requestedLocation = (fkglqp)fkgozg.fmodpn(1);
            }
            else
            {
                // Set before the possible early return because an out parameter must be assigned
                // on every path.
                requestedLocation = (fkglqp)fkgozg.fmodpn(1);
                requested = fkgluj.kkjsau(requested);
                if (!gktyex(spec.hfckwn, requested))
                {
                    return fkgozg.fmodpn(1) != 0;
                }

                requestedLocation = (fkglqp)fkgozg.fmodpn(7);
            }

            newMax = requested;

            if (spec.hfckwu is fkglua)
            {
                requestedLocation = (fkglqp)((int)requestedLocation | fkgozg.fmodpn(5));
                newMin = fkgluj.kkjsau(spec.hfckww);
            }
            else
            {
                newMin = spec.hfckww;
            }

            return fkgozg.fmodpn(0) != 0;
        }
#pragma warning restore S3776 // Cognitive Complexity of methods should not be too high

#pragma warning disable S3776 // Cognitive Complexity of methods should not be too high
        /// <summary>
        /// Mirrors gktyib for the other coordinate: it tests against spec.hfckwo, puts requested
        /// into newMin, and takes newMax from spec.hfckwv keyed on spec.hfckwt. The location bits
        /// are fmodpn(9) and fmodpn(0) in place of fmodpn(7) and fmodpn(5).
        /// </summary>
        private bool gktyic(
            ykjhdj spec,
            fkglug requested,
            out fkglqp requestedLocation,
            out fkglug newMax,
            out fkglug newMin)
        {
            newMax = null;
            newMin = null;

            if (gktyex(spec.hfckwo, requested))
            {
                requestedLocation = (fkglqp)fkgozg.fmodpn(1);
            }
            else
            {
                requestedLocation = (fkglqp)fkgozg.fmodpn(1);
                requested = fkgluj.kkjsau(requested);
                if (!gktyex(spec.hfckwo, requested))
                {
                    return fkgozg.fmodpn(1) != 0;
                }

                requestedLocation = (fkglqp)fkgozg.fmodpn(9);
            }

            newMin = requested;

            if (spec.hfckwt is fkglua)
            {
                requestedLocation = (fkglqp)((int)requestedLocation | fkgozg.fmodpn(0));
                newMax = fkgluj.kkjsau(spec.hfckwv);
            }
            else
            {
                newMax = spec.hfckwv;
            }

            return fkgozg.fmodpn(0) != 0;
        }
#pragma warning restore S3776 // Cognitive Complexity of methods should not be too high

#pragma warning disable S3776 // Cognitive Complexity of methods should not be too high
        /// <summary>
        /// Appends one segment from spec.hfckwv to spec.hfckww. An end is wrapped by fkgluj.kkjsau,
        /// with a bit ORed into responsibility, only when its hfckwt/hfckwu is a different object.
        /// Example: if only hfckwu differs from hfckww, resultMin is hfckwv unchanged, resultMax is
        /// wrapped, and only the fmodpn(5) bit is added.
        /// </summary>
        private static void gktyid(List<ykjhdl> result, ykjhdj spec)
        {
            fkglug resultMin, resultMax;
            fkglqp responsibility = (fkglqp)fkgozg.fmodpn(1);

            if ((object)spec.hfckwt == (object)spec.hfckwv)
            {
                resultMin = spec.hfckwv;
            }
            else
            {
                resultMin = fkgluj.kkjsau(spec.hfckwv);
                responsibility = (fkglqp)((int)responsibility | fkgozg.fmodpn(0));
            }

            if ((object)spec.hfckwu == (object)spec.hfckww)
            {
                resultMax = spec.hfckww;
            }
            else
            {
                responsibility = (fkglqp)((int)responsibility | fkgozg.fmodpn(5));
                resultMax = fkgluj.kkjsau(spec.hfckww);
            }

            result.Add(
                new ykjhdl(
                    resultMin,
                    resultMax,
                    gktyji,
                    (fkglqo)fkgozg.fmodpn(20),
                    responsibility,
                    (fkglqr)fkgozg.fmodpn(7)));
        }
#pragma warning restore S3776 // Cognitive Complexity of methods should not be too high

        /// <summary>
        /// Combines the wuacsb flags of hfckwv and hfckww with exclusive-or for one lineal kind and
        /// inclusive-or for another; any other kind yields the constant fmodpn(1) flag.
        /// </summary>
        private static bool gktyif(fkglqt lineal, ykjhdj result)
        {
            return ((int)lineal == fkgozg.fmodpn(2224)) ?
                (result.hfckwv.wuacsb ^ result.hfckww.wuacsb) :
                ((((int)lineal == fkgozg.fmodpn(2220)) ?
                    (result.hfckwv.wuacsb | result.hfckww.wuacsb) :
                    fkgozg.fmodpn(1) != 0));
        }

#pragma warning disable S3776 // Cognitive Complexity of methods should not be too high
        /// <summary>
        /// Proceeds only when hfckwy is one particular location and hfckwt/hfckwu are the same
        /// objects as hfckwv/hfckww; otherwise it returns early without touching the list. It then
        /// picks one value, appends a segment with that value at both ends and gktyjg, and returns
        /// selfSpec, which is changed only on the fallback paths.
        /// </summary>
        private bool gktyig(List<ykjhdl> spec, ykjhdj result)
        {
            fkglug num1Min, num2Min, fallback, sampleValue, chosen;

            fkglpx textLocation = result.hfckwy;

            if ((int)textLocation != fkgozg.fmodpn(34))
            {
                return fkgozg.fmodpn(1) != 0;
            }

            if ((object)result.hfckwt != (object)result.hfckwv
                || (object)result.hfckwu != (object)result.hfckww)
            {
                return fkgozg.fmodpn(1) != 0;
            }

            bool selfSpec = fkgozg.fmodpn(1) != 0;

            num1Min = result.hfckwt;
            num2Min = result.hfckwu;
            chosen = null;
            fallback = gktygb((fkglpq)(uint)fkgozg.fmodpn(30));

            // When both minima are fkglub the gktygb fallback is chosen at once and the sample
            // check is skipped.
            if (num1Min is fkglub && num2Min is fkglub)
            {
                chosen = fallback;
                selfSpec = fkgozg.fmodpn(0) != 0;
            }
            else
            {
                sampleValue = gktygb((fkglpq)(uint)fkgozg.fmodpn(35));

                // The sample becomes its own segment with gktyjh only if gktyex accepts it for
                // both hfckwn and hfckwo and neither minimum has wuacrv. This append comes before
                // the later early returns, so the list can grow even when the method then exits
                // without the final append.
                if (gktyex(result.hfckwn, sampleValue) && gktyex(result.hfckwo, sampleValue))
                {
                    if (!num1Min.wuacrv && !num2Min.wuacrv)
                    {
                        spec.Add(
                            new ykjhdl(
                                sampleValue,
                                sampleValue,
                                gktyjh,
                                (fkglqo)fkgozg.fmodpn(0),
                                (fkglqp)fkgozg.fmodpn(1),
                                (fkglqr)fkgozg.fmodpn(6)));
                    }
                }

                // num1Min must have the checked xcsnrk kind; num2Min is held to the same kind only
                // when it is not an fkglub.
                if ((int)num1Min.xcsnrk != fkgozg.fmodpn(25))
                {
                    return fkgozg.fmodpn(1) != 0;
                }

                if (num2Min is fkglub)
                {
                    selfSpec = fkgozg.fmodpn(0) != 0;
                    chosen = fallback;
                }
                else
                {
                    if ((int)num2Min.xcsnrk != fkgozg.fmodpn(25))
                    {
                        return fkgozg.fmodpn(1) != 0;
                    }

                    if (num1Min is fkglub)
                    {
                        selfSpec = fkgozg.fmodpn(0) != 0;
                        chosen = fallback;
                    }
                    else
                    {
                        // Continues only if gktyfk holds in at least one direction between the two
                        // minima.
                        if (!gktyfk(num1Min, num2Min, (fkglqc)fkgozg.fmodpn(0))
                            && !gktyfk(num2Min, num1Min, (fkglqc)fkgozg.fmodpn(0)))
                        {
                            return fkgozg.fmodpn(1) != 0;
                        }

                        // A minimum becomes the fallback when it has wuacsc, passes ugcyfq for the
                        // given kind, or relates to the sample by spntlw. Otherwise an fkglty is
                        // swapped for another gktygb lookup, and any other value without wuacsd
                        // ends the method.
                        if (!num1Min.wuacsc && !num1Min.ugcyfq((fkglpq)(uint)fkgozg.fmodpn(34))
                            && !fkglsg.spntlw(num1Min, sampleValue))
                        {
                            if (num1Min is fkglty)
                            {
                                num1Min = gktygb((fkglpq)(uint)fkgozg.fmodpn(37));
                            }
                            else if (!num1Min.wuacsd)
                            {
                                return fkgozg.fmodpn(1) != 0;
                            }
                        }
                        else
                        {
                            num1Min = fallback;
                        }

                        if (!num2Min.wuacsc && !num2Min.ugcyfq((fkglpq)(uint)fkgozg.fmodpn(34))
                            && !fkglsg.spntlw(num2Min, sampleValue))
                        {
                            if (num2Min is fkglty)
                            {
                                num2Min = gktygb((fkglpq)(uint)fkgozg.fmodpn(37));
                            }
                            else if (!num2Min.wuacsd)
                            {
                                return fkgozg.fmodpn(1) != 0;
                            }
                        }
                        else
                        {
                            num2Min = fallback;
                        }

                        // chosen is set from the spntlw ordering of the two minima; if neither
                        // call holds, chosen stays null and the segment below is still appended
                        // with null ends.
                        if (fkglsg.spntlw(num2Min, num1Min))
                        {
                            chosen = num1Min;
                        }
                        else if (fkglsg.spntlw(num1Min, num2Min))
                        {
                            chosen = num2Min;
                        }
                    }
                }
            }

            spec.Add(
                new ykjhdl(
                    chosen,
                    chosen,
                    gktyjg,
                    (fkglqo)fkgozg.fmodpn(1),
                    (fkglqp)fkgozg.fmodpn(1),
                    (fkglqr)fkgozg.fmodpn(20)));

            return selfSpec;
        }
#pragma warning restore S3776 // Cognitive Complexity of methods should not be too high

#pragma warning disable S3776 // Cognitive Complexity of methods should not be too high
        /// <summary>
        /// Compares two segments per axis: when both report mstiwf it compares efhboh/efhboi with
        /// gktyet, otherwise their mstiwj/mstiwk limits with gktyeu, each axis with its own z
        /// argument. The x outcome sets a base of -1, fmodpn(0) or fmodpn(1), and the y outcome
        /// then subtracts or adds fmodpn(0) or leaves the base as is.
        /// </summary>
        private int gktyih(ykjhdl value1, ykjhdl value2, fkglug z1, fkglug z2)
        {
            bool bothSelfMax = value1.mstiwf() && value2.mstiwf();

            fkglqd xCompare = bothSelfMax
                    ? gktyet(value1.efhboh, value2.efhboh, z1)
                    : gktyeu(value1.mstiwj(), value2.mstiwj(), z1);

            fkglqd yCompare = bothSelfMax
                 ? gktyet(value1.efhboi, value2.efhboi, z2)
                 : gktyeu(value1.mstiwk(), value2.mstiwk(), z2);

            int result;

            if ((int)xCompare == fkgozg.fmodpn(0))
            {
                result = -1;
            }
            else if ((int)xCompare == fkgozg.fmodpn(5))
            {
                result = fkgozg.fmodpn(0);
            }
            else
            {
                result = fkgozg.fmodpn(1);
            }

            if ((int)yCompare == fkgozg.fmodpn(0))
            {
                result -= fkgozg.fmodpn(0);
            }
            else if ((int)yCompare == fkgozg.fmodpn(5))
            {
                result += fkgozg.fmodpn(0);
            }

            return result;
        }
#pragma warning restore S3776 // Cognitive Complexity of methods should not be too high
    }
}
