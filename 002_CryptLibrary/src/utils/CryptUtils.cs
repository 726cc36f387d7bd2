/*
 * Writes and reads a file format made of a 16-byte salt, a 16-byte IV, then AES-128 CBC ciphertext
 * with PKCS7 padding, with the key derived from the password through Rfc2898DeriveBytes.
 * FileEncrypt creates a random salt and IV and writes them unencrypted ahead of the ciphertext.
 * FileDecrypt reads them back in the same order to rebuild the same key. Both methods stream the
 * data in 4096-byte chunks.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CryptLibrary.utils
{
    public static class CryptUtils
    {
        public static bool FileEncrypt(
            string srcPath, string dstPath, string password)
        {
            int readSize;
            byte[] readBuffer = new byte[4096];
            // The output file is created, or truncated if it exists, before anything else happens.
            using (FileStream fs = new FileStream(
                dstPath, FileMode.Create, FileAccess.Write))
            {
                using (var aes = new AesManaged())
                {
                    aes.BlockSize = 128;
                    aes.KeySize = 128;
                    aes.Mode = CipherMode.CBC;
                    aes.Padding = PaddingMode.PKCS7;
                    // This constructor generates a random 16-byte salt; GetBytes(16) yields 128
                    // bits, matching KeySize.
                    var key = new Rfc2898DeriveBytes(password, 16);
                    byte[] iSalt = key.Salt;
                    aes.Key = key.GetBytes(16);
                    // A fresh random IV on each call means that encrypting the same file twice
                    // gives different output.
                    aes.GenerateIV();
                    ICryptoTransform encryptor = aes.CreateEncryptor(
                        aes.Key, aes.IV);
                    // The salt and IV are written straight to fs before any data goes through cs,
                    // so they precede the ciphertext as plain bytes; disposing cs writes the final
                    // padded block.
                    using (CryptoStream cs = new CryptoStream(
                        fs, encryptor, CryptoStreamMode.Write))
                    {
                        // FileStreamにソルトを書き込む
                        fs.Write(iSalt, 0, iSalt.Length);
                        // アルゴリズムの初期化ベクタを FileStreamに書き込む
                        fs.Write(aes.IV, 0, aes.IV.Length);
                        using (FileStream srcStream = new FileStream(
                            srcPath, FileMode.Open, FileAccess.Read))
                        {
                            // 入力ファイルストリームからデータを読み込み、
                            // 暗号化ストリームに出力する
                            while ((readSize = srcStream.Read(readBuffer, 0, 4096)) > 0)
                            {
                                // PKCS7 always adds 1 to 16 bytes, so a 10000-byte zip becomes
                                // 10016 bytes of ciphertext, or 10048 bytes with the 32-byte
                                // header.
                                cs.Write(readBuffer, 0, readSize);
                            }
                        }
                    }
                }
            }
            // Errors surface as exceptions, so a return means the whole file was written.
            return true;
        }
        public static bool FileDecrypt(string srcPath, string dstPath, string password)
        {
            int readSize;
            byte[] readBuffer = new byte[4096];
            // The comparison ignores letter case, so an extension that differs from CRYPT_EXT only
            // in case still passes; any other extension returns false before any file is opened.
            if (String.Compare(Path.GetExtension(srcPath), Properties.LibResource.CRYPT_EXT, true) !=0)
            {
                return false;
            }
            // dstPath is created, and truncated if it exists, before the source is opened.
            using (FileStream fs = new FileStream(
                dstPath, FileMode.Create, FileAccess.Write))
            using (FileStream srcStream = new FileStream(
                srcPath, FileMode.Open, FileAccess.Read))
            using (AesManaged aes = new AesManaged())
            {
                aes.BlockSize = 128;
                aes.KeySize = 128;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                byte[] iSalt = new byte[16];
                // The salt comes first and the IV second, the same order in which FileEncrypt
                // wrote them.
                srcStream.Read(iSalt, 0, 16);
                byte[] iv = new byte[16];
                srcStream.Read(iv, 0, 16);
                aes.IV = iv;
                //パスワードからキーを作成する
                aes.Key = new Rfc2898DeriveBytes(password, iSalt).GetBytes(16);
                ICryptoTransform decryptor = aes.CreateDecryptor(
                    aes.Key, aes.IV);
                // Decryption reads srcStream from byte 32 onward; with a wrong password the final
                // padding check usually fails with a CryptographicException after some output has
                // already been written.
                using (CryptoStream cs = new CryptoStream(
                    srcStream, decryptor, CryptoStreamMode.Read))
                {
                    // 復号化ストリームからデータを読み込み、
                    // 出力ファイルストリームに出力する
                    while ((readSize = cs.Read(readBuffer, 0, 4096)) > 0)
                    {
                        fs.Write(readBuffer, 0, readSize);
                    }
                }
            }
            return true;
        }
    }
}
