/*
 * Declares probability distribution contracts. Every distribution carries a settable Random
 * source, univariate ones add summary statistics and a cumulative distribution, and the continuous
 * and discrete variants split density or probability, mode, bounds and sampling into double-valued
 * and int-valued forms.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal interface IDistribution
    {
        Random RandomSource { get; set; }
    }

    internal interface IUnivariateDistribution : IDistribution
    {
        double Mean { get; }

        double Variance { get; }

        double StdDev { get; }

        double Entropy { get; }

        double Skewness { get; }

        double Median { get; }

        double CumulativeDistribution(double x);
    }

    internal interface IContinuousDistribution : IUnivariateDistribution, IDistribution
    {
        double Mode { get; }

        double Minimum { get; }

        double Maximum { get; }

        double Density(double x);

        double DensityLn(double x);

        double Sample();

        /// <summary>
        /// Returns void, so samples can only come back through the elements of the caller's array;
        /// the parameterless overload yields an IEnumerable&lt;double&gt; instead.
        /// </summary>
        void Samples(double[] values);

        IEnumerable<double> Samples();
    }

    internal interface IDiscreteDistribution : IUnivariateDistribution, IDistribution
    {
        int Mode { get; }

        int Minimum { get; }

        int Maximum { get; }

        double Probability(int k);

        double ProbabilityLn(int k);

        int Sample();

        /// <summary>
        /// Mirrors the continuous array overload with int elements, again returning nothing except
        /// through the supplied array.
        /// </summary>
        void Samples(int[] values);

        IEnumerable<int> Samples();
    }
}
