using System;
using System.Reflection;
using IronXL.Grid;
using Xunit;

namespace AlleNo.Tests
{
    public class Base64Tests
    {
        private static readonly Type Base64 =
            typeof(WorkBookDataSet).Assembly.GetType("AlleNo.Extensions.Base64", true);

        [Fact]
        public void Base64_EncodeThenDecode_GivesTheBytesBack()
        {
            var bytes = new byte[] { 0x48, 0x65, 0x6C, 0x6C, 0x6F, 0xFB, 0xFF, 0xBF, 0x00, 0x10, 0x83 };

            var encoded = (string)Base64.GetMethod("Encode", BindingFlags.Static | BindingFlags.Public)
                .Invoke(null, new object[] { bytes, true });
            var decoded = (byte[])Base64.GetMethod("Decode", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { encoded });

            Assert.Equal(Convert.ToBase64String(bytes).TrimEnd('='), encoded);
            Assert.Equal(bytes, decoded);
        }
    }
}
