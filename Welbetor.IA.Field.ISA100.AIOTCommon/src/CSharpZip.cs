/*
 * Writes and reads zip archives through System.IO.Packaging, storing each file as one package part
 * named by the file's name alone. Every CompressFile overload opens the package, deletes any part
 * with the same name, creates a new part and fills it through CopyStream. CompressFiles just calls
 * the path-based overload once per file. The DecompressFile overloads walk every part and either
 * copy it into memory streams keyed by name or write it under an output folder, where
 * GetPathInsideFolder resolves and checks each target path first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class CSharpZip
    {
        const long BUFFER_SIZE = 4096;

        /// <summary>
        /// compress a group files
        /// </summary>
        /// <param name="fileNames">file path list</param>
        /// <param name="zipFileName">zip file path</param>
        public static void CompressFiles(List<string> fileNames, string zipFileName)
        {
            foreach (var fileName in fileNames)
            {
                // Each call opens and closes the archive again, so files are added one save at a
                // time. A later file with the same name replaces an earlier one.
                CompressFile(zipFileName, fileName);
            }
        }

        public static void CompressFile(string zipFilename, string fileToAdd)
        {
            using (Package zip = System.IO.Packaging.Package.Open(zipFilename, FileMode.OpenOrCreate))
            {
                // The folder is dropped, so "C:\a\x.txt" and "D:\b\x.txt" both become the part
                // "/x.txt".
                string destFilename = Path.GetFileName(fileToAdd);
                Uri uri = PackUriHelper.CreatePartUri(new Uri(destFilename, UriKind.Relative));
                // CreatePart throws when the part already exists, so an existing entry is deleted
                // first; re-adding a file then overwrites it.
                if (zip.PartExists(uri))
                {
                    zip.DeletePart(uri);
                }
                PackagePart part = zip.CreatePart(uri, "", CompressionOption.Normal);
                using (FileStream fileStream = new FileStream(fileToAdd, FileMode.Open, FileAccess.Read))
                {
                    using (Stream dest = part.GetStream())
                    {
                        CopyStream(fileStream, dest);
                    }
                }
            }

        }

        /// <summary>
        /// fileToAdd only supplies the entry name. The content comes from fileBuf, which must be
        /// seekable because CopyStream rewinds it, and which is left open for the caller.
        /// </summary>
        public static void CompressFile(string zipFilename, string fileToAdd, Stream fileBuf)
        {
            using (Package zip = System.IO.Packaging.Package.Open(zipFilename, FileMode.OpenOrCreate))
            {
                string destFilename = Path.GetFileName(fileToAdd);
                Uri uri = PackUriHelper.CreatePartUri(new Uri(destFilename, UriKind.Relative));
                if (zip.PartExists(uri))
                {
                    zip.DeletePart(uri);
                }
                PackagePart part = zip.CreatePart(uri, "", CompressionOption.Normal);
                using (Stream dest = part.GetStream())
                {
                    CopyStream(fileBuf, dest);
                }
            }
        }

        /// <summary>
        /// Same as the overload above, except that the package lives in the caller's stream instead
        /// of a file.
        /// </summary>
        public static void CompressFile(Stream zipStream, string fileToAdd, Stream fileBuf)
        {
            using (Package zip = System.IO.Packaging.Package.Open(zipStream, FileMode.OpenOrCreate))
            {
                string destFilename = Path.GetFileName(fileToAdd);
                Uri uri = PackUriHelper.CreatePartUri(new Uri(destFilename, UriKind.Relative));
                if (zip.PartExists(uri))
                {
                    zip.DeletePart(uri);
                }
                PackagePart part = zip.CreatePart(uri, "", CompressionOption.Normal);
                using (Stream dest = part.GetStream())
                {
                    CopyStream(fileBuf, dest);
                }
            }
        }

        /// <summary>
        /// Keys are the part names without the leading '/'. Dictionary.Add throws if a key is
        /// already in fileDic, e.g. when the same archive is read twice into one dictionary. The
        /// MemoryStreams put in the dictionary are positioned at their end and belong to the
        /// caller.
        /// </summary>
        public static void DecompressFile(string zipFilename, ref Dictionary<string, Stream> fileDic)
        {
            using (Package zip = System.IO.Packaging.Package.Open(zipFilename, FileMode.Open))
            {
                foreach (PackagePart part in zip.GetParts())
                {
                    MemoryStream buf = new MemoryStream();
                    using (Stream source = part.GetStream())
                    {
                        CopyStream(source, buf);
                    }
                    // A part URI "/my%20file.txt" becomes the key "my file.txt".
                    fileDic.Add(Uri.UnescapeDataString(part.Uri.OriginalString.Substring(1)), buf);
                }
            }
        }

        /// <summary>
        /// decompress zip file to outpath
        /// </summary>
        /// <param name="zipFilename">zip file path</param>
        /// <param name="outPath">output dir</param>
        public static void DecompressFile(string zipFilename, string outPath)
        {
            using (Package leakFile = System.IO.Packaging.Package.Open(zipFilename, FileMode.Open))
            {
                foreach (PackagePart part in leakFile.GetParts())
                {
                    // The target path is resolved and checked before any folder or file is
                    // created, so an entry that escapes outPath throws before anything is written
                    // for it.
                    string longFileName = GetPathInsideFolder(outPath, Uri.UnescapeDataString(part.Uri.OriginalString.Substring(1)));
                    if (!Directory.Exists(outPath))
                        Directory.CreateDirectory(outPath);

                    using (FileStream fileStream = new FileStream(longFileName, FileMode.Create))
                    {
                        using (Stream source = part.GetStream())
                        {
                            CopyStream(source, fileStream);
                        }
                    }
                }
            }
        }

        private static string GetPathInsideFolder(string folder, string relativeName)
        {
            // Example: folder "C:\out" gives the root "C:\out\". The entry "..\x.txt" resolves to
            // "C:\x.txt", which does not start with the root, so IOException is thrown. The added
            // trailing separator keeps "C:\out2\x.txt" from passing as inside "C:\out".
            string root = Path.GetFullPath(folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                root += Path.DirectorySeparatorChar;
            string fullName = Path.GetFullPath(Path.Combine(root, relativeName));
            if (!fullName.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                throw new IOException("Entry is outside the output directory: " + relativeName);
            return fullName;
        }

        private static void CopyStream(Stream src, Stream des)
        {
            // The buffer is the smaller of the source length and 4096 bytes. An empty source gets
            // a zero-length buffer, Read returns 0 and nothing is written.
            byte[] buffer = new byte[src.Length < BUFFER_SIZE ? src.Length : BUFFER_SIZE];
            int i;
            // Rewinding means a stream the caller has just written is copied from its start. src
            // must support Length and Seek.
            src.Seek(0, SeekOrigin.Begin);
            while ((i = src.Read(buffer, 0, buffer.Length)) != 0)
            {
                des.Write(buffer, 0, i);
            }
        }
    }

}
