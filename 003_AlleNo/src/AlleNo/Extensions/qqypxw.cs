/*
 * Works out a result for each type parameter in method.pxlqzl from the call's argument types, as
 * qqypxw.svlhwd returns them. InferFromArguments walks the arguments first and records exact,
 * lower and upper bounds per type parameter, recursing through arrays, qqyqat wrappers and
 * constructed qqyqap types. FixTypeParameters then loops over FixStep, which reads a dependency
 * matrix between type parameters to pick which unfixed ones have bounds and depend on nothing, so
 * svlhxx can settle them into fixedResults. The bound lists, fixedResults and the matrix are
 * shared state, and the matrix is rebuilt lazily after UpdateDependenciesAfterFix marks it dirty.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed partial class qqypxw
    {
        /// <summary>
        /// Shared inference context, kept for the whole run.
        /// </summary>
        private readonly qqypwo context;
        /// <summary>
        /// The type parameters being inferred; their count sizes every per-parameter array and both
        /// dimensions of the dependency matrix.
        /// </summary>
        private readonly qqyqba typeParameters;
        /// <summary>
        /// Declared parameter types, read by the same index as the argument list in
        /// InferFromArguments.
        /// </summary>
        private readonly qqyqba parameterTypes;
        private readonly qqypxb arguments;
        /// <summary>
        /// One list per type parameter, indexed by its umqrhi ordinal; the lists are created empty
        /// in the constructor and hold no duplicates.
        /// </summary>
        private readonly List<qqyqaz>[] exactBounds;
        private readonly List<qqyqaz>[] upperBounds;
        private readonly List<qqyqaz>[] lowerBounds;
        /// <summary>
        /// A null entry means the type parameter at that ordinal is still unfixed; IsUnfixed and
        /// AllFixed read only this array.
        /// </summary>
        private readonly qqyqaz[] fixedResults;
        /// <summary>
        /// Matrix indexed [dependent][dependency]; null until InitializeDependencies runs, which
        /// UpdateDependenciesAfterFix checks for.
        /// </summary>
        private Dependency[][] dependencies;
        /// <summary>
        /// Set after a parameter is settled so the next DependsOn call recomputes indirect entries
        /// before answering.
        /// </summary>
        private bool dependenciesDirty;

        /// <summary>
        /// Entry point: returns false with inferredTypes left null when parameterTypes is empty or
        /// method.ggyauj() is false; otherwise always hands back results, even when inference
        /// fails, so the caller must check the return value before trusting them.
        /// </summary>
        public static bool svlhwd(
            qqypwo context,
            qqypyo method,
            qqyqba parameterTypes,
            qqypxb arguments,
            out qqyqba inferredTypes)
        {
            inferredTypes = null;
            if (parameterTypes.exsekf == 0)
            {
                return false;
            }
            if (!method.ggyauj())
            {
                return false;
            }
            // The inferrer's type parameters come from method.pxlqzl, not from parameterTypes, so
            // the two lists may differ in length.
            qqypxw inferrer = new qqypxw(
                context,
                parameterTypes,
                arguments,
                method.pxlqzl);
            bool success = inferrer.InferTypeArguments();
            // Results are taken after a failed run too; any still-unfixed ordinal shows up as a
            // null entry in fixedResults.
            inferredTypes = inferrer.GetResults();
            return success;
        }

        private qqypxw(
            qqypwo context,
            qqyqba parameterTypes,
            qqypxb arguments,
            qqyqba typeParameters)
        {
            this.context = context;
            fixedResults = new qqyqaz[typeParameters.exsekf];
            upperBounds = new List<qqyqaz>[typeParameters.exsekf];
            this.arguments = arguments;
            this.typeParameters = typeParameters;
            exactBounds = new List<qqyqaz>[typeParameters.exsekf];
            lowerBounds = new List<qqyqaz>[typeParameters.exsekf];
            this.parameterTypes = parameterTypes;
            dependencies = null;
            // Each ordinal gets three fresh lists so Add*Bound and HasBound can index them without
            // null checks.
            for (
                int index = 0;
                index < typeParameters.exsekf;
                index++)
            {
                lowerBounds[index] = new List<qqyqaz>();
                exactBounds[index] = new List<qqyqaz>();
                upperBounds[index] = new List<qqyqaz>();
            }
        }

        private qqyqba GetResults()
        {
            // Passes fixedResults as it stands, including null entries for parameters that were
            // never settled.
            return qqyqba.kpfqyx(fixedResults);
        }

        private bool IsUnfixed(
            int index)
        {
            return fixedResults[index] == null;
        }

        /// <summary>
        /// Maps a type parameter to its slot by umqrhi, so that ordinal must lie in 0 to exsekf-1
        /// of this inferrer's typeParameters or the array access throws.
        /// </summary>
        private bool IsUnfixedTypeParameter(
            qqyqbd typeParameter)
        {
            int ordinal = typeParameter.umqrhi;
            return IsUnfixed(
                ordinal);
        }

        /// <summary>
        /// Scans every ordinal; with zero type parameters it returns true at once.
        /// </summary>
        private bool AllFixed()
        {
            for (
                int index = 0;
                index < typeParameters.exsekf;
                index++)
            {
                if (IsUnfixed(index))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// List.Contains uses the default equality of qqyqaz, so an equal bound recorded twice
        /// keeps only one entry.
        /// </summary>
        private void AddLowerBound(
            qqyqbd typeParameter,
            qqyqaz bound)
        {
            int ordinal = typeParameter.umqrhi;
            if (!lowerBounds[ordinal].Contains(bound))
            {
                lowerBounds[ordinal].Add(bound);
            }
        }

        private void AddUpperBound(
            qqyqbd typeParameter,
            qqyqaz bound)
        {
            int ordinal = typeParameter.umqrhi;
            if (!upperBounds[ordinal].Contains(bound))
            {
                upperBounds[ordinal].Add(bound);
            }
        }

        private void AddExactBound(
            qqyqbd typeParameter,
            qqyqaz bound)
        {
            int ordinal = typeParameter.umqrhi;
            if (!exactBounds[ordinal].Contains(bound))
            {
                exactBounds[ordinal].Add(bound);
            }
        }

        /// <summary>
        /// Returns true as soon as qqypwx.gphncn reports false for one of the lists, checked in the
        /// order lower, exact, upper; FixIndependentParameters skips parameters for which this is
        /// false.
        /// </summary>
        private bool HasBound(
            int index)
        {
            if (!qqypwx.gphncn(lowerBounds[index]))
            {
                return true;
            }
            if (!qqypwx.gphncn(exactBounds[index]))
            {
                return true;
            }
            return !qqypwx.gphncn(upperBounds[index]);
        }

        /// <summary>
        /// Bounds must all be gathered before any parameter is settled, because settling reads the
        /// bound lists.
        /// </summary>
        private bool InferTypeArguments()
        {
            InferFromArguments();
            return FixTypeParameters();
        }

        /// <summary>
        /// Sources of type qqyqau, qqyqbf or qqyqas yield no bound at all; InferFromArguments drops
        /// such arguments instead of failing.
        /// </summary>
        private static bool IsUsableSource(
            qqyqaz source)
        {
            if (source is qqyqau)
            {
                return false;
            }
            if (source is qqyqbf)
            {
                return false;
            }
            return !(source is qqyqas);
        }

        /// <summary>
        /// Visits arguments.qffffy arguments and reads parameterTypes at the same index, so
        /// parameterTypes needs at least that many entries.
        /// </summary>
        private void InferFromArguments()
        {
            for (
                int index = 0;
                index < arguments.qffffy;
                index++)
            {
                qqypzr argument = arguments.qfffga[index];
                // Arguments flagged sycmsl contribute nothing.
                if (
                    argument.sycmsl)
                {
                    continue;
                }
                qqyqaz target = parameterTypes[index];

                qqyqaz source = argument.sycmsi;
                // When the argument carries no sycmsi type, the entry at the same index of
                // arguments.qffffz is used instead.
                if (source == null)
                {
                    source = arguments.qffffz[index];
                }
                bool isExact = false;
                qqyqav wrappedTarget;
                // A qqyqav target is unwrapped and switches this argument from lower-bound to
                // exact inference. Unwrapping a qqyqav source does not change exactness.
                if ((wrappedTarget = target as qqyqav) != null)
                {
                    target = wrappedTarget.igvwpd;
                    isExact = true;
                }
                qqyqav wrappedSource;
                if ((wrappedSource = source as qqyqav) != null)
                {
                    source = wrappedSource.igvwpd;
                }
                if (!IsUsableSource(source))
                {
                    continue;
                }
                // Exact inference is used only when the target was a qqyqav; every other argument
                // starts with lower-bound inference.
                if (isExact)
                {
                    ExactInference(source, target);
                    continue;
                }
                LowerBoundInference(source, target);
            }
        }

        /// <summary>
        /// The matrix is built once here; FixStep is then repeated until it reports Success or
        /// InferenceFailed, with MadeProgress meaning one more round is needed.
        /// </summary>
        private bool FixTypeParameters()
        {
            InitializeDependencies();
            for (; ; )
            {
                InferenceResult result = FixStep();
                if (result == InferenceResult.InferenceFailed)
                {
                    return false;
                }
                if (result == InferenceResult.Success)
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Order matters: independent parameters are tried first and svlhws only when that pass
        /// made no progress; if both make no progress inference fails, so FixStep itself never
        /// returns NoProgress.
        /// </summary>
        private InferenceResult FixStep()
        {
            if (AllFixed())
            {
                return InferenceResult.Success;
            }
            InferenceResult result = FixIndependentParameters();
            if (result != InferenceResult.NoProgress)
            {
                return result;
            }
            result = svlhws();
            if (result != InferenceResult.NoProgress)
            {
                return result;
            }
            return InferenceResult.InferenceFailed;
        }

        /// <summary>
        /// Two passes: the first picks every unfixed parameter that has a bound and no
        /// dependencies, the second settles them, so settling one parameter cannot change which
        /// others were picked in the same step.
        /// </summary>
        private InferenceResult FixIndependentParameters()
        {
            InferenceResult result = InferenceResult.NoProgress;
            bool[] needsFixing = new bool[typeParameters.exsekf];
            for (
                int index = 0;
                index < typeParameters.exsekf;
                index++)
            {
                if (!IsUnfixed(index))
                {
                    continue;
                }
                if (!HasBound(index))
                {
                    continue;
                }
                // DependsOnAny may trigger a lazy matrix rebuild here if an earlier step left it
                // dirty.
                if (DependsOnAny(index))
                {
                    continue;
                }
                needsFixing[index] = true;
                result = InferenceResult.MadeProgress;
            }
            for (
                int index = 0;
                index < typeParameters.exsekf;
                index++)
            {
                if (!needsFixing[index])
                {
                    continue;
                }
                // A failed svlhxx does not stop the loop; the remaining picked parameters are
                // still processed and the step reports InferenceFailed.
                if (svlhxx(index))
                {
                    continue;
                }
                result = InferenceResult.InferenceFailed;
            }
            return result;
        }

        /// <summary>
        /// Allocates an n-by-n matrix whose cells all start as Unknown (0), then derives entries
        /// from it.
        /// </summary>
        private void InitializeDependencies()
        {
            dependencies = new Dependency[typeParameters.exsekf][];
            for (
                int index = 0;
                index < typeParameters.exsekf;
                index++)
            {
                dependencies[index] = new Dependency[typeParameters.exsekf];
            }
            DeduceAllDependencies();
        }

        /// <summary>
        /// Recomputes the matrix first when dirty, so callers always see indirect entries that
        /// reflect the current set of settled parameters.
        /// </summary>
        private bool DependsOn(
            int dependent,
            int dependency)
        {
            if (
                dependenciesDirty)
            {
                SetIndirectsToUnknown();
                DeduceAllDependencies();
            }
            // Only the DependsMask bit is tested; NotDependent (1) and Unknown (0) both count as
            // no dependency, while Indirect (18) counts as one.
            return (dependencies[dependent][dependency] & Dependency.DependsMask) != 0;
        }

        /// <summary>
        /// Looks for one intermediate ordinal k where dependent depends on k and k depends on
        /// dependency, reading the matrix directly rather than through DependsOn so no rebuild is
        /// triggered mid-deduction.
        /// </summary>
        private bool DependsTransitivelyOn(
            int dependent,
            int dependency)
        {
            for (
                int index = 0;
                index < typeParameters.exsekf;
                index++)
            {
                if ((dependencies[dependent][index] & Dependency.DependsMask) == 0)
                {
                    continue;
                }
                if ((dependencies[index][dependency] & Dependency.DependsMask) == 0)
                {
                    continue;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Repeats passes until one changes nothing; each change turns an Unknown cell into
        /// Indirect, so there are at most n*n changes before it stops.
        /// </summary>
        private void DeduceAllDependencies()
        {
            bool madeProgress;
            do
            {
                madeProgress = DeduceDependencies();
            }
            while (madeProgress);
            // Whatever is still Unknown after the fixpoint becomes NotDependent, so no Unknown
            // cell survives a completed deduction.
            SetUnknownsToNotDependent();
            dependenciesDirty = false;
        }

        /// <summary>
        /// Example: with [0][1] and [1][2] both carrying DependsMask and [0][2] Unknown, the
        /// intermediate k = 1 sets [0][2] to Indirect; a later pass can use that new entry to
        /// extend longer chains.
        /// </summary>
        private bool DeduceDependencies()
        {
            bool madeProgress = false;
            for (
                int row = 0;
                row < typeParameters.exsekf;
                row++)
            {
                for (
                    int column = 0;
                    column < typeParameters.exsekf;
                    column++)
                {
                    Dependency dependency = dependencies[row][column];
                    // Cells already decided, including NotDependent ones written after a parameter
                    // was settled, are never overwritten here.
                    if (dependency != Dependency.Unknown)
                    {
                        continue;
                    }
                    if (!DependsTransitivelyOn(
                        row,
                        column))
                    {
                        continue;
                    }
                    dependencies[row][column] = Dependency.Indirect;
                    madeProgress = true;
                }
            }
            return madeProgress;
        }

        private void SetUnknownsToNotDependent()
        {
            for (
                int row = 0;
                row < typeParameters.exsekf;
                row++)
            {
                for (
                    int column = 0;
                    column < typeParameters.exsekf;
                    column++)
                {
                    if (dependencies[row][column] == Dependency.Unknown)
                    {
                        dependencies[row][column] = Dependency.NotDependent;
                    }
                }
            }
        }

        /// <summary>
        /// Indirect entries may rest on a path through a parameter that has since been settled, so
        /// they are cleared back to Unknown and derived again.
        /// </summary>
        private void SetIndirectsToUnknown()
        {
            for (
                int row = 0;
                row < typeParameters.exsekf;
                row++)
            {
                for (
                    int column = 0;
                    column < typeParameters.exsekf;
                    column++)
                {
                    if (dependencies[row][column] == Dependency.Indirect)
                    {
                        dependencies[row][column] = Dependency.Unknown;
                    }
                }
            }
        }

        /// <summary>
        /// Clears both the row and the column of the settled ordinal, so it neither depends on nor
        /// is depended on by anything; indirect entries elsewhere are only recomputed on the next
        /// DependsOn call.
        /// </summary>
        private void UpdateDependenciesAfterFix(
            int fixedIndex)
        {
            // Called before InitializeDependencies, there is no matrix yet and nothing is
            // recorded.
            if (dependencies == null)
            {
                return;
            }
            for (
                int index = 0;
                index < typeParameters.exsekf;
                index++)
            {
                dependencies[fixedIndex][index] = Dependency.NotDependent;
                dependencies[index][fixedIndex] = Dependency.NotDependent;
            }
            dependenciesDirty = true;
        }

        /// <summary>
        /// Scans the whole row, including the diagonal cell for the parameter itself.
        /// </summary>
        private bool DependsOnAny(
            int dependent)
        {
            for (
                int index = 0;
                index < typeParameters.exsekf;
                index++)
            {
                if (DependsOn(
                    dependent,
                    index))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Column counterpart of DependsOnAny: true if any ordinal, itself included, depends on the
        /// given one.
        /// </summary>
        private bool AnyDependsOn(
            int dependency)
        {
            for (
                int index = 0;
                index < typeParameters.exsekf;
                index++)
            {
                if (DependsOn(
                    index,
                    dependency))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tries each shape in turn and stops at the first that applies; when none applies, no
        /// bound is recorded and no failure is reported.
        /// </summary>
        private void ExactInference(
            qqyqaz source,
            qqyqaz target)
        {
            if (ExactTypeParameterInference(source, target))
            {
                return;
            }
            if (ExactArrayInference(source, target))
            {
                return;
            }
            if (ExactElementInference(source, target))
            {
                return;
            }
            ExactConstructedInference(source, target);
        }

        /// <summary>
        /// The target must be a qqyqbd with umqrhg true whose slot is still unfixed; the whole
        /// source type then becomes one exact bound.
        /// </summary>
        private bool ExactTypeParameterInference(
            qqyqaz source,
            qqyqaz target)
        {
            qqyqbd typeParameter = target as qqyqbd;
            if (typeParameter == null)
            {
                return false;
            }
            if (!typeParameter.umqrhg)
            {
                return false;
            }
            if (!IsUnfixedTypeParameter(typeParameter))
            {
                return false;
            }
            AddExactBound(
                typeParameter,
                source);
            return true;
        }

        /// <summary>
        /// Both sides must be qqyqar with equal pasfsi and pasfsj; element types are then matched
        /// exactly, e.g. a source array of X against a target array of T adds X as an exact bound
        /// of T.
        /// </summary>
        private bool ExactArrayInference(
            qqyqaz source,
            qqyqaz target)
        {
            qqyqar arraySource = source as qqyqar;
            if (arraySource == null)
            {
                return false;
            }
            qqyqar arrayTarget = target as qqyqar;
            if (arrayTarget == null)
            {
                return false;
            }
            if (arraySource.pasfsi != arrayTarget.pasfsi)
            {
                return false;
            }
            if (arraySource.pasfsj != arrayTarget.pasfsj)
            {
                return false;
            }
            ExactInference(
                arraySource.pasfsk,
                arrayTarget.pasfsk);
            return true;
        }

        /// <summary>
        /// Shared by the exact, lower and upper paths: a qqyqat on both sides always recurses
        /// exactly on the woahmy components, whichever kind of inference called it.
        /// </summary>
        private bool ExactElementInference(
            qqyqaz source,
            qqyqaz target)
        {
            qqyqat wrappedSource = source as qqyqat;
            if (wrappedSource == null)
            {
                return false;
            }
            qqyqat wrappedTarget = target as qqyqat;
            if (wrappedTarget == null)
            {
                return false;
            }
            ExactInference(
                wrappedSource.woahmy,
                wrappedTarget.woahmy);
            return true;
        }

        /// <summary>
        /// Only qqyqap pairs with equal uxmjmi are matched; the bool result is discarded by
        /// ExactInference.
        /// </summary>
        private bool ExactConstructedInference(
            qqyqaz source,
            qqyqaz target)
        {
            qqyqap constructedSource = source as qqyqap;
            if (constructedSource == null)
            {
                return false;
            }
            qqyqap constructedTarget = target as qqyqap;
            if (constructedTarget == null)
            {
                return false;
            }
            if (constructedSource.uxmjmi != constructedTarget.uxmjmi)
            {
                return false;
            }
            ExactTypeArgumentInference(constructedSource, constructedTarget);
            return true;
        }

        /// <summary>
        /// Loops over the source's uxmjmm count and indexes the target's list with the same index,
        /// relying on the equal uxmjmi checked by callers to give both lists the same length.
        /// </summary>
        private void ExactTypeArgumentInference(
            qqyqap source,
            qqyqap target)
        {
            qqyqba sourceArguments = source.uxmjmm;
            qqyqba targetArguments = target.uxmjmm;
            for (
                int index = 0;
                index < sourceArguments.exsekf;
                index++)
            {
                ExactInference(
                    sourceArguments[index],
                    targetArguments[index]);
            }
        }

        /// <summary>
        /// Same order of shapes as ExactInference, but a bare type parameter target receives a
        /// lower bound instead of an exact one.
        /// </summary>
        private void LowerBoundInference(
            qqyqaz source,
            qqyqaz target)
        {
            if (LowerBoundTypeParameterInference(source, target))
            {
                return;
            }
            if (LowerBoundArrayInference(source, target))
            {
                return;
            }
            if (ExactElementInference(source, target))
            {
                return;
            }
            LowerBoundConstructedInference(source, target);
        }

        private bool LowerBoundTypeParameterInference(
            qqyqaz source,
            qqyqaz target)
        {
            qqyqbd typeParameter = target as qqyqbd;
            if (typeParameter == null)
            {
                return false;
            }
            if (!typeParameter.umqrhg)
            {
                return false;
            }
            if (!IsUnfixedTypeParameter(typeParameter))
            {
                return false;
            }
            AddLowerBound(
                typeParameter,
                source);
            return true;
        }

        /// <summary>
        /// A non-array target is accepted only if one of the five qksowa checks against qqypwj
        /// members holds and the source array's pasfsj is true; its element is then taken from
        /// uxmjml[0] of the target cast to qqyqap.
        /// </summary>
        private bool LowerBoundArrayInference(
            qqyqaz source,
            qqyqaz target)
        {
            qqyqar arraySource = source as qqyqar;
            if (arraySource == null)
            {
                return false;
            }
            qqyqaz sourceElement = arraySource.pasfsk;
            qqyqar arrayTarget = target as qqyqar;
            qqyqaz targetElement;
            if (arrayTarget == null)
            {
                if (
                    !target.qksowa(qqypwj.cnovnm) &&
                    !target.qksowa(qqypwj.wkabbw) &&
                    !target.qksowa(qqypwj.exqpig) &&
                    !target.qksowa(qqypwj.cvesrc) &&
                    !target.qksowa(qqypwj.imnynj))
                {
                    return false;
                }
                if (!arraySource.pasfsj)
                {
                    return false;
                }
                qqyqap constructedTarget = (qqyqap)target;
                targetElement = constructedTarget.uxmjml[0];
            }
            else
            {
                // Array to array requires matching pasfsi and pasfsj, the same rule as the exact
                // path.
                if (arrayTarget.pasfsi != arraySource.pasfsi)
                {
                    return false;
                }
                if (arrayTarget.pasfsj != arraySource.pasfsj)
                {
                    return false;
                }
                targetElement = arrayTarget.pasfsk;
            }
            // Element types with xjnlhz keep lower-bound inference; all others fall back to exact
            // inference on the elements.
            if (sourceElement.xjnlhz)
            {
                LowerBoundInference(sourceElement, targetElement);
                return true;
            }
            ExactInference(sourceElement, targetElement);
            return true;
        }

        /// <summary>
        /// Needs a qqyqap target with at least one uxmjmm argument; a same-uxmjmi source is handled
        /// directly, otherwise the source's class chain is tried before its interfaces.
        /// </summary>
        private bool LowerBoundConstructedInference(
            qqyqaz source,
            qqyqaz target)
        {
            qqyqap constructedTarget = target as qqyqap;
            if (constructedTarget == null)
            {
                return false;
            }
            if (constructedTarget.uxmjmm.exsekf == 0)
            {
                return false;
            }
            qqyqap constructedSource;
            if ((constructedSource = source as qqyqap) != null
                && constructedSource.uxmjmi == constructedTarget.uxmjmi)
            {
                // Targets are matched against sources flagged xjnlim or xjnlif through svlhxp; any
                // other same-uxmjmi source gets exact inference on each argument.
                if (
                    constructedSource.xjnlim ||
                    constructedSource.xjnlif)
                {
                    svlhxp(constructedSource, constructedTarget);
                    return true;
                }
                ExactTypeArgumentInference(constructedSource, constructedTarget);
                return true;
            }
            if (LowerBoundClassInference(source, constructedTarget))
            {
                return true;
            }
            return LowerBoundInterfaceInference(source, constructedTarget);
        }

        /// <summary>
        /// Starts from the source's uxmjmj rather than the source itself, since a same-uxmjmi
        /// source was already handled by the caller; the first ancestor with the target's uxmjmi
        /// has its arguments matched exactly.
        /// </summary>
        private bool LowerBoundClassInference(
            qqyqaz source,
            qqyqap target)
        {
            if (!target.xjnlin)
            {
                return false;
            }
            qqyqap baseType = null;
            if (source.xjnlin)
            {
                baseType = (source as qqyqap).uxmjmj;
            }
            while (baseType != null)
            {
                if (baseType.uxmjmi == target.uxmjmi)
                {
                    ExactTypeArgumentInference(baseType, target);
                    return true;
                }
                baseType = baseType.uxmjmj;
            }
            return false;
        }

        /// <summary>
        /// The source must be a qqyqap flagged xjnlik, xjnlin or xjnlim; its uxmjmn.exsekg entries
        /// are searched for ones with the target's uxmjmi.
        /// </summary>
        private bool LowerBoundInterfaceInference(
            qqyqaz source,
            qqyqap target)
        {
            if (!target.xjnlim)
            {
                return false;
            }
            qqyqap constructedSource = source as qqyqap;
            if (constructedSource == null)
            {
                return false;
            }
            if (
                !constructedSource.xjnlik &&
                !constructedSource.xjnlin &&
                !constructedSource.xjnlim)
            {
                return false;
            }
            qqyqap match = null;
            qqyqaz[] interfaces = constructedSource.uxmjmn.exsekg;
            for (
                int index = 0;
                index < interfaces.Length;
                index++)
            {
                qqyqap candidate = (qqyqap)interfaces[index];
                if (candidate.uxmjmi != target.uxmjmi)
                {
                    continue;
                }
                if (match == null)
                {
                    match = candidate;
                    continue;
                }
                // Two differing matches make the result ambiguous: e.g. entries A<X> and A<Y>
                // against target A<T> return false and T gets no bound from this argument; repeats
                // of one entry are allowed.
                if (match != candidate)
                {
                    return false;
                }
            }
            if (match == null)
            {
                return false;
            }
            svlhxp(match, target);
            return true;
        }

        /// <summary>
        /// Mirror of LowerBoundInference with source and target roles reversed for arrays and
        /// constructed types; bare type parameters receive upper bounds.
        /// </summary>
        private void UpperBoundInference(
            qqyqaz source,
            qqyqaz target)
        {
            if (UpperBoundTypeParameterInference(source, target))
            {
                return;
            }
            if (UpperBoundArrayInference(source, target))
            {
                return;
            }
            if (ExactElementInference(source, target))
            {
                return;
            }
            UpperBoundConstructedInference(source, target);
        }

        private bool UpperBoundTypeParameterInference(
            qqyqaz source,
            qqyqaz target)
        {
            qqyqbd typeParameter = target as qqyqbd;
            if (typeParameter == null)
            {
                return false;
            }
            if (!typeParameter.umqrhg)
            {
                return false;
            }
            if (!IsUnfixedTypeParameter(typeParameter))
            {
                return false;
            }
            AddUpperBound(
                typeParameter,
                source);
            return true;
        }

        /// <summary>
        /// Here the target must be the array; a non-array source must pass the same five qksowa
        /// checks, the target's pasfsj must be true, and the source's uxmjml[0] supplies the
        /// element.
        /// </summary>
        private bool UpperBoundArrayInference(
            qqyqaz source,
            qqyqaz target)
        {
            qqyqar arrayTarget = target as qqyqar;
            if (arrayTarget == null)
            {
                return false;
            }
            qqyqaz targetElement = arrayTarget.pasfsk;
            qqyqar arraySource = source as qqyqar;
            qqyqaz sourceElement;
            if (arraySource == null)
            {
                if (
                    !source.qksowa(qqypwj.cnovnm) &&
                    !source.qksowa(qqypwj.wkabbw) &&
                    !source.qksowa(qqypwj.exqpig) &&
                    !source.qksowa(qqypwj.cvesrc) &&
                    !source.qksowa(qqypwj.imnynj))
                {
                    return false;
                }
                if (!arrayTarget.pasfsj)
                {
                    return false;
                }
                qqyqap constructedSource = (qqyqap)source;
                sourceElement = constructedSource.uxmjml[0];
            }
            else
            {
                if (arrayTarget.pasfsi != arraySource.pasfsi)
                {
                    return false;
                }
                if (arrayTarget.pasfsj != arraySource.pasfsj)
                {
                    return false;
                }
                sourceElement = arraySource.pasfsk;
            }
            // Element types with xjnlhz keep upper-bound inference, others are matched exactly.
            if (sourceElement.xjnlhz)
            {
                UpperBoundInference(sourceElement, targetElement);
                return true;
            }
            ExactInference(sourceElement, targetElement);
            return true;
        }

        /// <summary>
        /// The source must be a qqyqap with type arguments; same-uxmjmi pairs are matched per
        /// argument, otherwise the target's class chain and then its interfaces are searched for
        /// the source's uxmjmi.
        /// </summary>
        private bool UpperBoundConstructedInference(
            qqyqaz source,
            qqyqaz target)
        {
            qqyqap constructedSource = source as qqyqap;
            if (constructedSource == null)
            {
                return false;
            }
            if (constructedSource.uxmjmm.exsekf == 0)
            {
                return false;
            }
            qqyqap constructedTarget;
            if ((constructedTarget = target as qqyqap) != null
                && constructedSource.uxmjmi == constructedTarget.uxmjmi)
            {
                // The xjnlim or xjnlif test is applied to the target here, where the lower-bound
                // path tested the source.
                if (
                    constructedTarget.xjnlim ||
                    constructedTarget.xjnlif)
                {
                    UpperBoundTypeArgumentInference(constructedSource, constructedTarget);
                    return true;
                }
                ExactTypeArgumentInference(constructedSource, constructedTarget);
                return true;
            }
            if (UpperBoundClassInference(constructedSource, target))
            {
                return true;
            }
            return UpperBoundInterfaceInference(constructedSource, target);
        }

        /// <summary>
        /// Both sides must have xjnlin; walks the target's uxmjmj chain, starting above the target
        /// itself, for an ancestor sharing the source's uxmjmi.
        /// </summary>
        private bool UpperBoundClassInference(
            qqyqap source,
            qqyqaz target)
        {
            if (!source.xjnlin)
            {
                return false;
            }
            if (!target.xjnlin)
            {
                return false;
            }
            qqyqap baseType = ((qqyqap)target).uxmjmj;
            while (baseType != null)
            {
                if (baseType.uxmjmi == source.uxmjmi)
                {
                    ExactTypeArgumentInference(source, baseType);
                    return true;
                }
                baseType = baseType.uxmjmj;
            }
            return false;
        }

        /// <summary>
        /// Same single-match rule as LowerBoundInterfaceInference, but the target's interface list
        /// is searched and the match is then fed to UpperBoundTypeArgumentInference.
        /// </summary>
        private bool UpperBoundInterfaceInference(
            qqyqap source,
            qqyqaz target)
        {
            if (!source.xjnlim)
            {
                return false;
            }
            qqyqap constructedTarget = target as qqyqap;
            if (constructedTarget == null)
            {
                return false;
            }
            if (
                !constructedTarget.xjnlik &&
                !constructedTarget.xjnlin &&
                !constructedTarget.xjnlim)
            {
                return false;
            }
            qqyqap match = null;
            qqyqaz[] interfaces = constructedTarget.uxmjmn.exsekg;
            for (
                int index = 0;
                index < interfaces.Length;
                index++)
            {
                qqyqap candidate = (qqyqap)interfaces[index];
                if (
                    candidate.uxmjmi != source.uxmjmi)
                {
                    continue;
                }
                if (
                    match == null)
                {
                    match = candidate;
                    continue;
                }
                if (
                    match != candidate)
                {
                    return false;
                }
            }
            if (match == null)
            {
                return false;
            }
            UpperBoundTypeArgumentInference(
                source,
                match);
            return true;
        }

        /// <summary>
        /// For each argument position: a source argument without xjnlhz is matched exactly;
        /// otherwise the definition's type parameter from ylvdjs decides, with umqrha giving
        /// upper-bound inference, umqrhc lower-bound inference, and neither exact inference. umqrha
        /// is checked first, so a parameter with both flags gets upper-bound inference.
        /// </summary>
        private void UpperBoundTypeArgumentInference(
            qqyqap source,
            qqyqap target)
        {
            qqyqba definitionParameters = source.uxmjmi.ylvdjs();
            qqyqba targetArguments = target.uxmjmm;
            qqyqba sourceArguments = source.uxmjmm;
            for (
                int index = 0;
                index < sourceArguments.exsekf;
                index++)
            {
                qqyqbd typeParameter = (qqyqbd)definitionParameters[index];
                qqyqaz sourceArgument = sourceArguments[index];
                qqyqaz targetArgument = targetArguments[index];
                if (!sourceArgument.xjnlhz)
                {
                    ExactInference(sourceArgument, targetArgument);
                    continue;
                }
                if (typeParameter.umqrha)
                {
                    UpperBoundInference(sourceArgument, targetArgument);
                    continue;
                }
                if (typeParameter.umqrhc)
                {
                    LowerBoundInference(sourceArgument, targetArgument);
                    continue;
                }
                ExactInference(sourceArgument, targetArgument);
            }
        }

        /// <summary>
        /// FixStep outcomes: FixTypeParameters stops on InferenceFailed or Success and runs another
        /// step on the other two values.
        /// </summary>
        private enum InferenceResult
        {
            InferenceFailed = 0,
            MadeProgress = 1,
            NoProgress = 2,
            Success = 3
        }

        /// <summary>
        /// DependsMask is the bit that DependsOn tests; Indirect is 18, which includes that bit,
        /// while Unknown and NotDependent do not.
        /// </summary>
        [Flags]
        private enum Dependency
        {
            Unknown = 0,
            NotDependent = 1,
            DependsMask = 16,
            Indirect = 18
        }
    }
}
