/*
 * Creates and extracts .zip archives with System.IO.Compression. Failure comes back as false, with
 * the exception message placed in the ref output string. Compress sends directories to
 * compress_folder and files to compress_file. On success, output holds the archive path, and for
 * folders that path is rewritten as a file URI.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace Qualerex.Managed.Helpers
{
    public class ZipHelper
    {
        /// <summary>
        /// compress source (file or directory) to a .zip archive beside it
        /// </summary>
        public static bool Compress(string source, ref string output)
        {
            try
            {
                // Throws if the source does not exist, and the outer catch reports the message.
                FileAttributes attr = File.GetAttributes(source);
                bool isZiped;

                if (attr.HasFlag(FileAttributes.Directory))
                {
                    isZiped = compress_folder(source, ref output);
                    Uri uri = new Uri(output);  // convert system path to valid URI
                    output = uri.ToString();
                    return isZiped;
                }
                else
                {
                    return compress_file(source, ref output);

                }
            }
            catch (Exception ex)
            {
                output = ex.Message;
                return false;
            }
        }

        private static bool compress_file(string sourceFileName, ref string output)
        {
            try
            { 
                // The extension is replaced, so report.txt gives report.zip beside it. An existing
                // archive is deleted first because Create mode fails when the file already exists.
                string newFileName = Path.ChangeExtension(sourceFileName, ".zip");
                File.Delete(newFileName);
                using (ZipArchive archive = ZipFile.Open(newFileName, ZipArchiveMode.Create))
                {
                    archive.CreateEntryFromFile(sourceFileName, Path.GetFileName(sourceFileName));
                }
                output = newFileName;
            }
            catch (Exception ex)
            {
                output = ex.Message;
                return false;
            }
            return true;

        }

        private static bool compress_folder(string sourceFolderName, ref string output)
        {
            try
            {
                // Appends .zip, so C:\data\logs gives C:\data\logs.zip; CreateFromDirectory throws
                // if that exists, hence the delete.
                string destinationArchive = sourceFolderName + ".zip";
                File.Delete(destinationArchive);
                ZipFile.CreateFromDirectory(sourceFolderName, destinationArchive);
                output = destinationArchive;
            }
            catch (Exception ex)
            {
                output = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// uncompress .zip to Directory extractPath 
        /// </summary>
        public static bool UnCompress(string zipPath, string extractPath, ref string output)
        {
            try
            {
                using (ZipArchive archive = ZipFile.Open(zipPath, ZipArchiveMode.Read))
                {
                    try
                    {
                        // Throws if a target file already exists, and files extracted before that
                        // one stay in place.
                        archive.ExtractToDirectory(extractPath);
                    }
                    catch (Exception ex)
                    {
                        output = ex.Message;
                        return false;
                    }
                }
            }
            catch(Exception ex)
            {
                output = ex.Message;
                return false;
            }
            return true;
        }
  
    }
}
