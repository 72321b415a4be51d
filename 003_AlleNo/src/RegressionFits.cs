/*
 * Each public method passes its sequences of doubles unchanged, in the order received, to one
 * static method on another class and returns that method's mafhqg result as is. Nothing is
 * checked, copied or enumerated here, so null, empty or unequal-length input reaches the callee
 * untouched, and what comes back depends wholly on it. No state is kept between calls.
 */
using System .Collections .Generic ;
using Iron .Excel .Extensions ;

namespace Iron .Excel .Extensions
{
    /// <summary>
    /// Internal, so only code in this assembly can call these wrappers.
    /// </summary>
    internal static class RegressionFits
    {



        public static mafhqg FitFirst (
        IEnumerable <double >xValues ,IEnumerable <double >yValues )
        {
            return mafhqd .elsovm (xValues ,yValues );
        }

        /// <summary>
        /// Calls the same target as FitFirst with the same arguments, so the two share one
        /// implementation; changing the call in only one of them makes them diverge.
        /// </summary>
        public static mafhqg FitFirstAlias (
        IEnumerable <double >xValues ,IEnumerable <double >yValues )
        {
            return mafhqd .elsovm (xValues ,yValues );
        }

        public static mafhqg FitSecond (
        IEnumerable <double >xValues ,IEnumerable <double >yValues )
        {
            return mafhqe .skmmgm (xValues ,yValues );
        }

        public static mafhqg FitThird (
        IEnumerable <double >xValues ,IEnumerable <double >yValues )
        {
            return mafhqd .elsovf (xValues ,yValues );
        }

        public static mafhqg FitFourth (
        IEnumerable <double >xValues ,IEnumerable <double >yValues )
        {
            return mafhqj .addhud (xValues ,yValues );
        }

        public static mafhqg FitFifth (
        IEnumerable <double >xValues ,IEnumerable <double >yValues )
        {
            return mafhqh .gjwclu (xValues ,yValues );
        }

        public static mafhqg FitSixth (
        IEnumerable <double >xValues ,IEnumerable <double >yValues )
        {
            return mafhqi .evyllp (xValues ,yValues );
        }

        /// <summary>
        /// FitSeventh through FitTenth all route to mafhqf, each to a different method on it.
        /// </summary>
        public static mafhqg FitSeventh (
        IEnumerable <double >xValues ,IEnumerable <double >yValues )
        {
            return mafhqf .fugidb (xValues ,yValues );
        }

        public static mafhqg FitEighth (
        IEnumerable <double >xValues ,IEnumerable <double >yValues )
        {
            return mafhqf .fugicr (xValues ,yValues );
        }

        public static mafhqg FitNinth (
        IEnumerable <double >xValues ,IEnumerable <double >yValues )
        {
            return mafhqf .fugicv (xValues ,yValues );
        }

        /// <summary>
        /// Unlike the others, takes three sequences and passes them, in this order, to
        /// mafhqf.fugico.
        /// </summary>
        public static mafhqg FitTenth (
        IEnumerable <double >firstValues ,IEnumerable <double >secondValues ,IEnumerable <double >thirdValues )
        {
            return mafhqf .fugico (firstValues ,secondValues ,thirdValues );
        }

        public static mafhqg FitEleventh (
        IEnumerable <double >xValues ,IEnumerable <double >yValues )
        {
            return mafhqm .diwmdh (xValues ,yValues );
        }
    }
}
