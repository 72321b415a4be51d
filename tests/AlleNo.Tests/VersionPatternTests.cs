using System;
using System.Reflection;
using IronXL.Grid;
using Xunit;

namespace AlleNo.Tests
{
    public class VersionPatternTests
    {
        private static readonly Type VersionPattern =
            typeof(WorkBookDataSet).Assembly.GetType("IronXL.Extensions.hknzbd", true);

        [Fact]
        public void VersionPattern_DottedPattern_IsParsedAndMatches()
        {
            var args = new object[] { "1.2.3", null };

            var parsed = (bool)VersionPattern.GetMethod("jmxncj", BindingFlags.Static | BindingFlags.Public)
                .Invoke(null, args);

            Assert.True(parsed);
            Assert.True((bool)VersionPattern.GetMethod("jmxnck").Invoke(args[1], new object[] { "1.2.3.4" }));
        }
    }
}
