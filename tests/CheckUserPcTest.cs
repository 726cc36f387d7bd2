/*
 * Checks that CryptService.CheckUserPc refuses the current machine when the property file is
 * absent or names another machine or IP address. xUnit builds a new instance for each test and
 * disposes it afterwards, so Dispose removes the property file that WriteProperties wrote.
 */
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
            // Mixes a comment, a blank line, a line without a separator and a value containing
            // equals signs, to exercise the parser.
            File.WriteAllLines(LibResource.PROPERTY_PATH, new[] {
                "# 利用できるパソコン", "", "no separator", "pcName = " + pcName, "ip = " + ip, "memo=a=b" });
        }

        [Fact]
        public void RefusesWithoutPropertyFile()
        {
            Assert.False(CryptService.CheckUserPc());
        }

        [Fact]
        public void RefusesOtherMachineName()
        {
            // The prefix guarantees the name differs from this machine's.
            WriteProperties("other-" + SystemUtils.GetMachineName(), "10.");
            Assert.False(CryptService.CheckUserPc());
        }

        [Fact]
        public void RefusesOtherIpAddress()
        {
            WriteProperties(SystemUtils.GetMachineName(), "x");
            var properties = PropertyUtils.LoadProperties(LibResource.PROPERTY_PATH);
            // Expects three keys: the comment, blank and separator-less lines are dropped, and
            // memo keeps everything after its first equals sign.
            Assert.Equal(3, properties.Count);
            Assert.Equal("a=b", properties["memo"]);
            Assert.False(CryptService.CheckUserPc());
        }
    }
}
