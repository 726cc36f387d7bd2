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
                string[] keyValue = trimed.Split(JOIN.ToCharArray());
                if (keyValue == null||keyValue.Length<2) {
                    continue;
                }
                props.Add(keyValue[0], keyValue[1]);
            }
            return props;
        }
    }
}
