/*
 * Command-line decryption example: the first argument is the encrypted file and the second the
 * destination, both passed to CryptService.DeCrypt, which returns false for input it rejects.
 */
using System;
using CryptLibrary.constants;
using CryptLibrary.service;

namespace DeCryptExample
{
    /// <summary>
    /// 復号化の例: DeCryptExample.exe 暗号化ファイル 保存先
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            try
            {
                if (!new CryptService().DeCrypt(args[0], args[1]))
                {
                    // A false result is reported as a bad file format, naming the encrypted
                    // extension the library expects.
                    Console.WriteLine(String.Format(MessageConst.E_BAD_FILE_FMT, CryptService.GetCryptExt()));
                    return;
                }
                Console.WriteLine(MessageConst.M_COMPLETE_DECRYPT);
            }
            catch (Exception ex)
            {
                // Any exception, including a missing argument, ends the run with the system error
                // prefix and its message.
                Console.WriteLine(MessageConst.E_SYS + ex.Message);
            }
        }
    }
}
