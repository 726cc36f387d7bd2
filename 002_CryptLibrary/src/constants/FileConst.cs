/*
 * Holds the scratch folder name and archive extension that CryptService joins onto the current
 * directory to build its temporary paths.
 */
namespace CryptLibrary.constants {
    public static class FileConst {
        /// <summary>
        /// 暗号化の際などに使用するデータを作成するディレクトリ名
        /// </summary>
        public const string TEMPLATE_FOLDER = "temp01";
        /// <summary>
        /// 圧縮データの拡張子
        /// </summary>
        public const string COMPRESS_EXT = ".zip";
    }
}
