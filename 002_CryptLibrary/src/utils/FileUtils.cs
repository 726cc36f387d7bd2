/*
 * Thin wrappers over System.IO and ZipFile that overwrite their targets or tolerate missing paths.
 * Copy and compress delete the target file first, extract clears the destination folder, and the
 * delete methods return quietly when the path is absent. DeleteFolder clears file attributes and
 * removes a folder tree from the bottom up.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace CryptLibrary.utils
{
    public static class FileUtils
    {
        public static void CopyFile(string src, string dst)
        {
            // File.Copy without the overwrite flag throws when dst exists, so any existing file is
            // deleted first.
            DeleteFile(dst);
            File.Copy(src, dst);
        }
        public static void CreateFolder(string dir)
        {
            // CreateDirectory also creates missing parent folders and does nothing if the folder
            // already exists.
            System.IO.Directory.CreateDirectory(dir);
        }
        public static void DeleteFile(string path)
        {
            if (!IsExistsFile(path)) {
                return;
            }
            File.Delete(path);
        }
        public static bool IsExistsFile(string path) {
            if (!File.Exists(path)) {
                return false;
            }
            return true;
        }
        public static bool IsExistsDirectory(string path) {
            if (!System.IO.Directory.Exists(path)) {
                return false;
            }
            return true;
        }
        public static void Compress(string dir, string distFile) {
            DeleteFile(distFile);
            // Entries are stored relative to dir, so "temp01\a.txt" becomes the entry "a.txt"; the
            // target is deleted first because CreateFromDirectory throws if it exists.
            ZipFile.CreateFromDirectory(dir, distFile);
        }
        public static void Extract(string srcFile, string dstDir) {
            // The destination is cleared first so that the extracted files do not collide with
            // leftovers; ExtractToDirectory creates the folder again.
            DeleteFolder(dstDir);
            ZipFile.ExtractToDirectory(srcFile, dstDir);
        }
        public static string GetSimpleName(string path) {
            return Path.GetFileNameWithoutExtension(path);
        }
        public static string GetFileName(string path) { 
            return Path.GetFileName(path);
        }
        public static string GetParentDirectory(string path) {
            return Path.GetDirectoryName(path);
        }
        /// <summary>
        /// ("C:\out", "a.zip") gives "C:\out\a.zip", and a trailing separator on path1 is not
        /// doubled.
        /// </summary>
        public static string JoinPath(string path1, string path2)
        {
            string PATH_SAPARATOR = Path.DirectorySeparatorChar.ToString();
            if (path1.EndsWith(PATH_SAPARATOR)) {
                return path1 + path2;
            }
            return path1 + PATH_SAPARATOR + path2;
        }
        public static void DeleteFolder(string targetDirectoryPath) {

            if (!Directory.Exists(targetDirectoryPath))
            {
                return;
            }

            //ディレクトリ以外の全ファイル、全ディレクトリのパスを取得
            string[] filePaths = Directory.GetFiles(targetDirectoryPath);
            string[] directoryPaths = Directory.GetDirectories(targetDirectoryPath);

            //ファイルの属性を解除して削除
            foreach (string filePath in filePaths)
            {
                // Clearing the attributes lets read-only files be deleted.
                File.SetAttributes(filePath, FileAttributes.Normal);
                File.Delete(filePath);
            }

            //サブディレクトリを再帰的に削除
            foreach (string directoryPath in directoryPaths)
            {
                // Children are emptied and removed first, because Directory.Delete with false
                // requires an empty folder.
                DeleteFolder(directoryPath);
            }

            //対象ディレクトリ削除
            Directory.Delete(targetDirectoryPath, false);
        }
        /// <summary>
        /// With a null or empty ignore value, the first top-level file is returned; otherwise it
        /// returns the first file whose full path does not contain ignore. It returns "" when no
        /// file qualifies.
        /// </summary>
        public static string FindFirstFile(string dir, string ignore) {
            string[] FILE_PATHS = Directory.GetFiles(dir);
            foreach (string path in FILE_PATHS) {
                if (StringUtils.IsEmpty(ignore) || !path.Contains(ignore))
                {
                    return path;
                }
            }
            return "";
        }
    }
}
