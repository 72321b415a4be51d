using System;
using IronXL.Grid;
using Xunit;

namespace AlleNo.Tests
{
    public class NumericCriterionTests
    {
        private static readonly Type NumericCriterion =
            typeof(WorkBookDataSet).Assembly.GetType("IronXL.Extensions.NumericCriterion", true);

        [Fact]
        public void Create_KnownOperator_GivesMatchingCriterion()
        {
            object criterion = NumericCriterion.GetMethod("Create").Invoke(null, new object[] { ">=", "2.5" });
            var isMatch = NumericCriterion.GetMethod("IsMatch");

            Assert.True((bool)isMatch.Invoke(criterion, new object[] { 2.5 }));
            Assert.False((bool)isMatch.Invoke(criterion, new object[] { 2.0 }));
        }
    }
}
