/*
 * Encrypts and decrypts one file by passing it through a zip archive and the password-based AES
 * format of CryptUtils, using a temp folder and a zip under the process's current directory as
 * scratch space. EnCrypt copies the source into the temp folder, zips that folder, encrypts the
 * zip into the destination directory with the CRYPT_EXT extension, then removes the scratch files.
 * DeCrypt reverses this: it decrypts to the zip, extracts into the temp folder and copies the
 * first file found there to the destination. Both methods share the same scratch paths and clear
 * them before they start. CheckInput validates the two paths, and CheckUserPc compares this
 * machine with a property file.
 */
using CryptLibrary.utils;
using CryptLibrary.Properties;
using System;
using System.Collections.Generic;
using System.IO;

namespace CryptLibrary.service {
    public class CryptService {
        public bool EnCrypt(string srcFilePath, string dstDirPath) {
            // Scratch paths are built from Environment.CurrentDirectory, so they move if the
            // process changes its working directory.
            string currentDir = SystemUtils.GetCurrentDir()+Path.DirectorySeparatorChar;
            string FILE_NAME = FileUtils.GetFileName(srcFilePath);
            string FILE_SIMPLE_NAME = FileUtils.GetSimpleName(srcFilePath);
            string TEMPLATE_DIR_PATH = currentDir + constants.FileConst.TEMPLATE_FOLDER+Path.DirectorySeparatorChar;
            string TEMPLATE_FILE_PATH = TEMPLATE_DIR_PATH + FILE_NAME;
            // For example, with srcFilePath "C:\a\report.txt" the copy goes to
            // "<current>\temp01\report.txt", the zip is "<current>\report.zip" and the output is
            // "<dst>\report" plus CRYPT_EXT.
            string COMPRESS_FILE_PATH = currentDir+FILE_SIMPLE_NAME + constants.FileConst.COMPRESS_EXT;
            string CRYPTED_FILE_PATH = FileUtils.JoinPath(dstDirPath, FILE_SIMPLE_NAME + LibResource.CRYPT_EXT);

            // The temp folder is cleared first because Compress zips the whole folder, and any
            // leftover file would end up in the archive.
            FileUtils.DeleteFolder(TEMPLATE_DIR_PATH);
            FileUtils.CreateFolder(TEMPLATE_DIR_PATH);
            FileUtils.CopyFile(srcFilePath, TEMPLATE_FILE_PATH);
            // The zip stores the folder's contents, so its only entry carries the original file
            // name, which DeCrypt recovers.
            FileUtils.Compress(TEMPLATE_DIR_PATH, COMPRESS_FILE_PATH);
            // Any failure in these steps raises an exception, so the method returns true only when
            // every step finishes.
            CryptUtils.FileEncrypt(COMPRESS_FILE_PATH, CRYPTED_FILE_PATH, LibResource.PASSWORD);
            // If an exception occurs earlier, these scratch files stay behind until the next call
            // clears them at its start.
            FileUtils.DeleteFile(COMPRESS_FILE_PATH);
            FileUtils.DeleteFolder(TEMPLATE_DIR_PATH);
            return true;
        }
        public bool DeCrypt(string srcFilePath, string dstDirPath) {
            string currentDir = SystemUtils.GetCurrentDir()+Path.DirectorySeparatorChar;
            string FILE_SIMPLE_NAME = FileUtils.GetSimpleName(srcFilePath);
            string TEMPLATE_DIR_PATH = currentDir + constants.FileConst.TEMPLATE_FOLDER+Path.DirectorySeparatorChar;
            string COMPRESS_FILE_PATH = currentDir + FILE_SIMPLE_NAME + constants.FileConst.COMPRESS_EXT;
            FileUtils.DeleteFolder(TEMPLATE_DIR_PATH);
            FileUtils.CreateFolder(TEMPLATE_DIR_PATH);
            // A stale zip from an earlier run is removed before FileDecrypt creates it again.
            FileUtils.DeleteFile(COMPRESS_FILE_PATH);
            // FileDecrypt returns false when the extension is not CRYPT_EXT; the temp folder made
            // above is then left empty.
            if (!CryptUtils.FileDecrypt(srcFilePath, COMPRESS_FILE_PATH, Properties.LibResource.PASSWORD)) {
                return false;
            }
            // Extract deletes and recreates the temp folder, so only the archive's contents are in
            // it afterwards.
            FileUtils.Extract(COMPRESS_FILE_PATH, TEMPLATE_DIR_PATH);
            // With a null ignore value, the first top-level file is returned; when the archive
            // holds no such file this is an empty string, and the copy below throws.
            string FILEPATH = FileUtils.FindFirstFile(TEMPLATE_DIR_PATH,null);
            string DST_FILE_PATH = FileUtils.JoinPath(dstDirPath, FileUtils.GetFileName(FILEPATH));
            // CopyFile deletes any file of the same name in the destination first, so an existing
            // file is overwritten.
            FileUtils.CopyFile(FILEPATH, DST_FILE_PATH);
            FileUtils.DeleteFile(COMPRESS_FILE_PATH);
            FileUtils.DeleteFolder(TEMPLATE_DIR_PATH);
            return true;
        }
        /// <summary>
        /// The checks run in order and stop at the first failure, so the user sees only one error
        /// dialog per call.
        /// </summary>
        public bool CheckInput(string srcPath, string dstPath) {
            if (StringUtils.IsEmpty(srcPath)) {
                DialogUtils.showErrorMessage(constants.MessageConst.E_REQUIRE_SRC);
                return false;
            }
            if (StringUtils.IsEmpty(dstPath)) {
                DialogUtils.showErrorMessage(constants.MessageConst.E_REQUIRE_DST);
                return false;
            }
            if (!FileUtils.IsExistsFile(srcPath)) {
                DialogUtils.showErrorMessage(constants.MessageConst.E_BAD_FILE);
                return false;
            }
            if (!FileUtils.IsExistsDirectory(dstPath)) {
                DialogUtils.showErrorMessage(constants.MessageConst.E_BAD_DIR);
                return false;
            }
            return true;

        }
        /// <summary>
        /// Returns false if the property file is missing; if the file lacks either key, the
        /// dictionary indexer throws KeyNotFoundException.
        /// </summary>
        public static bool CheckUserPc() {
            if (!FileUtils.IsExistsFile(LibResource.PROPERTY_PATH)) {
                return false;
            }
            string machineName=SystemUtils.GetMachineName();
            IList<string> ipAdressList = SystemUtils.GetIpAddressList();
            IDictionary<string, string> properties = PropertyUtils.LoadProperties(LibResource.PROPERTY_PATH);
            // The key resources end in the '=' separator, which is trimmed off to get the
            // dictionary key; for example "name=" becomes "name".
            string name = properties[LibResource.PROP_KEY_PCNAME.TrimEnd(PropertyUtils.JOIN.ToCharArray())];
            string ip = properties[LibResource.PROP_KEY_IP.TrimEnd(PropertyUtils.JOIN.ToCharArray())];
            // This is a prefix match: a stored name "DEV" accepts the machine name "DEV-01".
            if (!machineName.StartsWith(name)) {
                return false;
            }
            if (! StringUtils.IsStartsWithContains(ip, ipAdressList))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// LibResource is internal, so this method exposes the extension to code outside the
        /// assembly.
        /// </summary>
        public static string GetCryptExt() {
            return LibResource.CRYPT_EXT;
        }
    }
}
