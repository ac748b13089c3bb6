/*
 * Wraps a DotNetZip archive, either a new empty one or one opened by Read from a file or stream,
 * and passes most calls straight through to it. Adding or updating an entry builds its path with
 * EntryName and rewinds the stream with Rewound. DotNetZip reads the stream only at Save, which is
 * why it has to stay open until then. Dispose releases the archive.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace SYNEMEX.Compression.Zip
{
    /// <summary>
    /// A zip archive; the work is handed to DotNetZip (Ionic.Zip). Streams given to AddFileStream and
    /// UpdateFileStream are read from their start when the archive is saved, so they must stay open
    /// until then.
    /// </summary>
    public class ZipFile : IEnumerable<Ionic.Zip.ZipEntry>, IDisposable
    {
        private readonly Ionic.Zip.ZipFile _zip;

        public ZipFile()
        {
            _zip = new Ionic.Zip.ZipFile();
        }

        /// <summary>
        /// Used by both Read overloads and by subclasses to wrap an archive that is already open.
        /// </summary>
        protected ZipFile(Ionic.Zip.ZipFile zip)
        {
            _zip = zip;
        }

        public static bool IsZipFile(string fileName)
        {
            // The second argument asks DotNetZip to also test-extract the entries, so a damaged
            // archive returns false, at the cost of reading the whole file.
            return Ionic.Zip.ZipFile.IsZipFile(fileName, true);
        }

        public static ZipFile Read(string fileName)
        {
            return new ZipFile(Ionic.Zip.ZipFile.Read(fileName));
        }

        public static ZipFile Read(Stream stream)
        {
            return new ZipFile(Ionic.Zip.ZipFile.Read(stream));
        }

        /// <summary>
        /// The entry with this path in the archive, or null.
        /// </summary>
        public Ionic.Zip.ZipEntry this[string fileName]
        {
            get { return _zip[fileName]; }
        }

        public ICollection<string> EntryFileNames
        {
            get { return _zip.EntryFileNames; }
        }

        public void AddFileStream(string fileName, string directoryPathInArchive, Stream stream)
        {
            _zip.AddEntry(EntryName(fileName, directoryPathInArchive), Rewound(stream));
        }

        public void UpdateFileStream(string fileName, string directoryPathInArchive, Stream stream)
        {
            // Replaces an existing entry with the same path, or adds one if there is none.
            _zip.UpdateEntry(EntryName(fileName, directoryPathInArchive), Rewound(stream));
        }

        public void ExtractAll(string path, bool overwrite)
        {
            // When overwrite is false, extraction throws at the first file that already exists on
            // disk.
            _zip.ExtractAll(path, overwrite
                ? Ionic.Zip.ExtractExistingFileAction.OverwriteSilently
                : Ionic.Zip.ExtractExistingFileAction.Throw);
        }

        public void Save(string fileName)
        {
            _zip.Save(fileName);
        }

        public void Save(Stream stream)
        {
            _zip.Save(stream);
        }

        public IEnumerator<Ionic.Zip.ZipEntry> GetEnumerator()
        {
            return _zip.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            _zip.Dispose();
        }

        private static string EntryName(string fileName, string directoryPathInArchive)
        {
            // A null directory keeps fileName as given, including any folders in it. Otherwise
            // only the last part of the name is kept: ("c:\tmp\a.txt", "docs") gives "docs/a.txt",
            // and an empty directory gives just "a.txt".
            return directoryPathInArchive == null
                ? fileName
                : Path.Combine(directoryPathInArchive, Path.GetFileName(fileName)).Replace('\\', '/');
        }

        private static Stream Rewound(Stream stream)
        {
            // A stream that cannot seek is left where it is, so it is read from its current
            // position rather than from the start.
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }
            return stream;
        }
    }
}
