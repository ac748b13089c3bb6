using System.IO;

namespace SYNEMEX.Utility
{
    public static class IOUtil
    {
        /// <summary>
        /// Writes the stream, from its start when it can seek, to the file path. An existing file is
        /// replaced only when overwrite is set, else IOException; a missing directory is created
        /// only when createDirectory is set.
        /// </summary>
        /// <returns>The full path of the file written.</returns>
        public static string SaveFile(Stream stream, string path, bool overwrite, bool createDirectory)
        {
            string directory = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(directory))
            {
                if (!createDirectory)
                {
                    throw new DirectoryNotFoundException(string.Format("Directory '{0}' does not exist", directory));
                }
                Directory.CreateDirectory(directory);
            }
            if (stream.CanSeek)
            {
                stream.Seek(0, SeekOrigin.Begin);
            }
            using (FileStream file = new FileStream(path, overwrite ? FileMode.Create : FileMode.CreateNew, FileAccess.Write))
            {
                stream.CopyTo(file);
            }
            return Path.GetFullPath(path);
        }

        /// <summary>
        /// Saves the stream as fileName in directory. Without overwrite an existing name gets a
        /// number added ("a.txt" becomes "a(1).txt") rather than being replaced.
        /// </summary>
        /// <returns>The full path of the file written.</returns>
        public static string SaveFile(Stream stream, string directory, string fileName, bool overwrite, bool createDirectory)
        {
            string path = Path.Combine(directory, fileName);
            if (!overwrite)
            {
                string name = Path.GetFileNameWithoutExtension(fileName);
                string extension = Path.GetExtension(fileName);
                for (int i = 1; File.Exists(path); i++)
                {
                    path = Path.Combine(directory, string.Format("{0}({1}){2}", name, i, extension));
                }
            }
            return SaveFile(stream, path, overwrite, createDirectory);
        }
    }
}
