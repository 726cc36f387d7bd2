/*
 * Round-trips files through CryptService.EnCrypt and DeCrypt inside a fresh temporary folder, and
 * checks that decryption refuses a file without the encrypted extension. The constructor creates
 * the source, encrypted and decrypted subfolders each test uses, and Dispose deletes the whole
 * tree.
 */
using System;
using System.IO;
using System.Text;
using CryptLibrary.constants;
using CryptLibrary.service;
using Xunit;

namespace Security.Tests
{
    public class CryptServiceTest : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps runs from sharing files.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public CryptServiceTest()
        {
            Directory.CreateDirectory(Path.Combine(root, "src"));
            Directory.CreateDirectory(Path.Combine(root, "enc"));
            Directory.CreateDirectory(Path.Combine(root, "dec"));
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        [Fact]
        public void EnCryptThenDeCryptGivesBackEachFile()
        {
            var service = new CryptService();
            string enc = Path.Combine(root, "enc");
            string dec = Path.Combine(root, "dec");
            var files = new[] { "memo.txt", "data.bin" };
            foreach (string name in files)
            {
                string src = Path.Combine(root, "src", name);
                // Over 5000 bytes of UTF-8 with Japanese text, so the content is not trivially
                // short.
                File.WriteAllBytes(src, Encoding.UTF8.GetBytes(name + "の秘密" + new string('x', 5000)));
                Assert.True(service.CheckInput(src, enc));
                Assert.True(service.EnCrypt(src, enc));
                // The working template folder must be gone after each encryption.
                Assert.False(Directory.Exists(FileConst.TEMPLATE_FOLDER));
            }
            foreach (string name in files)
            {
                byte[] plain = File.ReadAllBytes(Path.Combine(root, "src", name));
                // The encrypted name replaces the extension, so "memo.txt" becomes "memo.cryptM",
                // and decryption is expected to restore "memo.txt" in the dec folder.
                string crypted = Path.Combine(enc, Path.GetFileNameWithoutExtension(name) + ".cryptM");
                // The encrypted bytes must differ from the plain bytes.
                Assert.NotEqual(plain, File.ReadAllBytes(crypted));
                Assert.True(service.DeCrypt(crypted, dec));
                Assert.False(Directory.Exists(FileConst.TEMPLATE_FOLDER));
                Assert.Equal(plain, File.ReadAllBytes(Path.Combine(dec, name)));
            }
        }

        [Fact]
        public void DeCryptRefusesOtherExtension()
        {
            string src = Path.Combine(root, "src", "memo.txt");
            File.WriteAllText(src, "plain");

            Assert.False(new CryptService().DeCrypt(src, Path.Combine(root, "dec")));
            // Refusal must leave no compressed intermediate file in the working directory and
            // nothing in the destination folder.
            Assert.False(File.Exists("memo" + FileConst.COMPRESS_EXT));
            Assert.Empty(Directory.GetFiles(Path.Combine(root, "dec")));
        }
    }
}
