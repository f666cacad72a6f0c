using System;
using System.IO;
using System.Windows.Forms;

namespace Raltanex.MyRepository.Utils
{
    public static class FileSystemUtils
    {
        /// <summary>
        /// Deletes a file; a failure is ignored.
        /// </summary>
        public static bool DeleteFile(string path)
        {
            try
            {
                File.Delete(path);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True for a rooted folder path without invalid characters.
        /// </summary>
        public static bool IsValidFolderName(string folder)
        {
            return !string.IsNullOrEmpty(folder) && folder.IndexOfAny(Path.GetInvalidPathChars()) < 0 && Path.IsPathRooted(folder);
        }

        /// <summary>
        /// Copies a file, asking before it overwrites one. Yes overwrites this and every later
        /// existing file, No keeps this and every later one, Cancel stops: the answer is returned
        /// (1 overwrite, 2 keep, -1 cancel) and passed back in for the next file.
        /// </summary>
        public static int CopyWithOverwriteYesNoCancelQuestion(IWin32Window owner, string source, string destination, int previousAnswer)
        {
            if (File.Exists(destination) && previousAnswer <= 0)
            {
                switch (MessageBox.Show(owner, string.Format("{0} exists.\nYes overwrites it and every other existing file, No keeps them, Cancel stops.", destination), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        previousAnswer = 1;
                        break;
                    case DialogResult.No:
                        previousAnswer = 2;
                        break;
                    default:
                        return -1;
                }
            }
            if (!File.Exists(destination) || previousAnswer == 1)
                File.Copy(source, destination, true);
            return previousAnswer;
        }

        /// <summary>
        /// Copies a file, asking before it overwrites one; true when the file was copied.
        /// </summary>
        public static bool CopyWithOverwriteYesNoQuestion(IWin32Window owner, string source, string destination)
        {
            if (File.Exists(destination) && MessageBox.Show(owner, string.Format("{0} exists. Overwrite it?", destination), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            File.Copy(source, destination, true);
            return true;
        }
    }
}
