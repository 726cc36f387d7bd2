/*
 * WinForms helpers that fill a TextBox with a path chosen in a folder or file dialog, or dropped
 * onto the box, and that show modal error or information message boxes. The dialog helpers start
 * from the box's current text when it names an existing path. The two drag handlers are meant to
 * be attached to a TextBox's DragEnter and DragDrop events, which requires AllowDrop on that box.
 */
using System;
using System.Windows.Forms;

namespace CryptLibrary.utils {
    public static class DialogUtils {
        public static void OpenDirDialog(TextBox tb) {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            //テキストボックスにあるフォルダを選択しといてあげる
            if (!String.IsNullOrEmpty(tb.Text)
                && FileUtils.IsExistsDirectory(tb.Text)) {
                fd.SelectedPath = tb.Text;
            }
            //フォルダブラウザ画面を開く
            fd.ShowDialog();
            if (!String.IsNullOrEmpty(fd.SelectedPath)) {
                //テキストボックスに選択したフォルダをセットしてやんよ。
                tb.Text = fd.SelectedPath;
            }
        }
        public static void OpenFileDialog(TextBox tb, String filter) {
            OpenFileDialog fd = new OpenFileDialog();
            string text = tb.Text;
            //テキストボックスにファイルが存在すれば、そこを選択系初期位置にする
            if (!String.IsNullOrEmpty(text)) {
                // An existing file opens the dialog in its folder with the name preselected, while
                // an existing folder opens the dialog inside that folder.
                if (FileUtils.IsExistsFile(text)) {
                    fd.InitialDirectory = FileUtils.GetParentDirectory(text);
                    fd.FileName = FileUtils.GetFileName(text);
                }
                if (FileUtils.IsExistsDirectory(text)) {
                    fd.InitialDirectory = text;
                }
            }
            //ファイルフィルターの設定
            fd.Filter = filter;
            //ファイルダイアログのキャンセル以外ならテキストボックスに設定されたファイル名(絶対パスでしかありえない)をテキストボックスにセットする。
            if (fd.ShowDialog() != DialogResult.Cancel) {
                if (!String.IsNullOrEmpty(fd.FileName)) {
                    tb.Text = fd.FileName;
                }
            }
        }
        /// <summary>
        /// テキストボックスへのドラッグを許可しといてあげまさぁ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void HandleDragEnter(object sender, DragEventArgs e) {
            // Only file drops are accepted, and they are shown as a copy.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop)
            ? DragDropEffects.Copy : DragDropEffects.None;
        }
        /// <summary>
        /// テキストボックスにファイルをドラッグアンドドロップするとテキストボックスにファイルパスを設定するよ…いいでしょ…
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void HandleDragDrop(object sender, DragEventArgs e)
        {
            // File-drop data is an array of full paths; only the first one is used below.
            string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            if (paths.Length == 0)
            {
                return;
            }
            // The sender must be the TextBox the handler is attached to; any other sender is
            // ignored.
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return;
            }
            //テキストボックスにドラッグされたファイルが1ファイルでも複数ファイルでも
            //最初の奴をセットする。
            tb.Text = paths[0];
        }
        /// <summary>
        /// エラーメッセージをポップアップで表示してあげるぅ！
        /// </summary>
        /// <param name="message"></param>
        public static void showErrorMessage(string message) {
            // The dialog always carries the fixed Japanese title "エラー" and an error icon.
            MessageBox.Show(message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void showInfoMessage(string message, string title) {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
