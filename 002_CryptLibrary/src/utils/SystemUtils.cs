/*
 * Reads the process's current directory, the machine name and this host's IP addresses as strings
 * for the scratch paths and the PC check in CryptService.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace CryptLibrary.utils {
    public static class SystemUtils {
        public static string GetCurrentDir() {
            return System.Environment.CurrentDirectory;
        }
        /// <summary>
        /// コンピュータ名を取得
        /// </summary>
        /// <returns></returns>
        public static string GetMachineName() {
            return System.Environment.MachineName;
        }
        /// <summary>
        /// IPアドレスを一覧でかえす
        /// </summary>
        /// <returns></returns>
        public static IList<string> GetIpAddressList() {
            IList<string> result = new List<string>();
            // Resolves the machine's own host name, so the list can hold both IPv4 and IPv6
            // addresses in their text form; a resolution failure raises a SocketException.
            IPAddress[] adrList = Dns.GetHostAddresses(Dns.GetHostName());
            foreach (IPAddress address in adrList) {
                result.Add(address.ToString());
            }
            return result;
        }
    }
}
