/*
 * Holds fixed Japanese message texts; CryptService.CheckInput shows the required-input and
 * bad-path ones through DialogUtils.showErrorMessage.
 */
namespace CryptLibrary.constants {
    public static class MessageConst {
        public const string E_DISABLE_PC = "現在のパソコンではご利用いただけません。";
        public const string M_COMPLETE_ENCRYPT = "暗号化が完了しました。";
        public const string M_COMPLETE_DECRYPT = "復号化が完了しました。";
        public const string E_REQUIRE_SRC = "ファイルを選択してください。";
        public const string E_REQUIRE_DST = "保存先を選択してください。";
        public const string E_BAD_FILE = "ファイルが不正です。";
        public const string E_BAD_DIR = "保存先が不正です。";
        /// <summary>
        /// Contains a {0} placeholder, so it must be filled with string.Format before it is shown.
        /// </summary>
        public const string E_BAD_FILE_FMT = "復号化できるのは「{0}」形式のファイルのみです。";
        public const string E_SYS = "システムエラーが発生しました。\n";
    }
}
