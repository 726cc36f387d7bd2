/*
 * Parses a key=value text file into a dictionary. Blank lines, lines starting with '#' and lines
 * without '=' are skipped. CryptService also uses JOIN to strip the separator from its key names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CryptLibrary.utils {
    public static class PropertyUtils {
        public const string COMMENT = "#";
        public const string JOIN = "=";
        public static IDictionary<string, string> LoadProperties(string path) {
            IDictionary<string, string> props = new Dictionary<string, string>();
            var TEXTS = System.IO.File.ReadAllLines(path);
            foreach (var text in TEXTS) {
                if (StringUtils.IsEmpty(text)) {
                    continue;
                }
                string trimed=text.Trim();
                if (trimed.StartsWith(COMMENT)) {
                    continue;
                }
                if (!trimed.Contains(JOIN)) {
                    continue;
                }
                string[] keyValue = trimed.Split(JOIN.ToCharArray(), 2);
                if (keyValue == null||keyValue.Length<2) {
                    continue;
                }
                props[keyValue[0].Trim()] = keyValue[1].Trim();
            }
            return props;
        }
    }
}
