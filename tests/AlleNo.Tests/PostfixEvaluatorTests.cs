using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using IronXL.Grid;
using Xunit;

namespace AlleNo.Tests
{
    public class PostfixEvaluatorTests
    {
        private static readonly Type PostfixEvaluator =
            typeof(WorkBookDataSet).Assembly.GetType("IronXL.Extensions.PostfixEvaluator", true);

        [Fact]
        public void PostfixEvaluator_ReadsDecimalConstants_UnderACommaCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var result = (double)PostfixEvaluator.GetMethod("Evaluate", BindingFlags.Static | BindingFlags.Public)
                    .Invoke(null, new object[] { "2.5 $0 *", new double[] { 2 } });

                Assert.Equal(5.0, result);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
