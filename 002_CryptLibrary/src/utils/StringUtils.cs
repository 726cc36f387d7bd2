/*
 * Small string checks used by the input validation and the PC check in CryptService.
 */
using System;
using System.Collections.Generic;

namespace CryptLibrary.utils {
    public static class StringUtils {
        public static bool IsEmpty(string target) {
            if (target ==null||target == "") {
                return true;
            }
            return false;
        }
        public static bool IsStartsWithContains(string target, IList<string> compares) {
            foreach (string compare in compares) {
                if (compare.StartsWith(target)) {
                    return true;
                }
            }
            return false;
        }

    }
}
