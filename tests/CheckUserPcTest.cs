using System;
using System.IO;
using CryptLibrary.Properties;
using CryptLibrary.service;
using CryptLibrary.utils;
using Xunit;

namespace Security.Tests
{
    public class CheckUserPcTest : IDisposable
    {
        public void Dispose()
        {
            File.Delete(LibResource.PROPERTY_PATH);
        }

        private static void WriteProperties(string pcName, string ip)
        {
            File.WriteAllLines(LibResource.PROPERTY_PATH, new[] {
                "# 利用できるパソコン", "", "no separator", "pcName=" + pcName, "ip=" + ip });
        }

        [Fact]
        public void RefusesWithoutPropertyFile()
        {
            Assert.False(CryptService.CheckUserPc());
        }

        [Fact]
        public void RefusesOtherMachineName()
        {
            WriteProperties("other-" + SystemUtils.GetMachineName(), "10.");
            Assert.False(CryptService.CheckUserPc());
        }

        [Fact]
        public void RefusesOtherIpAddress()
        {
            WriteProperties(SystemUtils.GetMachineName(), "x");
            Assert.Equal(2, PropertyUtils.LoadProperties(LibResource.PROPERTY_PATH).Count);
            Assert.False(CryptService.CheckUserPc());
        }
    }
}
