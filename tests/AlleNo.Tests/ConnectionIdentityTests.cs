using System;
using System.Reflection;
using IronXL.Grid;
using Xunit;

namespace AlleNo.Tests
{
    public class ConnectionIdentityTests
    {
        private static readonly Type ConnectionIdentity =
            typeof(WorkBookDataSet).Assembly.GetType("AlleNo.Extensions.ConnectionIdentity", true);

        [Fact]
        public void ConnectionIdentity_ParsesItsOwnString_WithSemicolonAndEqualsInPassword()
        {
            var identity = Activator.CreateInstance(ConnectionIdentity, "http://localhost/root", "pa;ss=word");
            ConnectionIdentity.GetProperty("UserId").SetValue(identity, "user");
            var connectionString = (string)ConnectionIdentity.GetProperty("ConnectionString").GetValue(identity);

            var parsed = ConnectionIdentity.GetMethod("Parse").Invoke(null, new object[] { connectionString });

            Assert.Equal("http://localhost/root", ConnectionIdentity.GetProperty("ContentRoot").GetValue(parsed));
            Assert.Equal("pa;ss=word", ConnectionIdentity.GetProperty("Password").GetValue(parsed));
            Assert.Equal("user", ConnectionIdentity.GetProperty("UserId").GetValue(parsed));
        }
    }
}
