/*
 * Serializes a device or an array of software versions to JSON and replaces the target file's
 * contents with it. Each overload deletes any existing file before opening an append-mode writer,
 * then returns true on success or false after printing the exception.
 */
namespace JsonFilePersister
{
    using JsonFilePersister.Model;
    using JsonFilePersister.Utility;
    using System;
    using System.IO;

    public static class JsonFileWriter
    {
        public static bool Write(string filePath, Device device)
        {
            try
            {
                var jsonFileString = Helper.SerializeToJsonString(device);

                // The writer below opens in append mode, so without this delete the new JSON would
                // be added after the old contents.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                // The true argument selects append mode; after the delete, the file always starts
                // empty.
                using (var file = new StreamWriter(filePath, true))
                {
                    file.Write(jsonFileString);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Failures are printed and reported by the false result.
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same delete-then-write sequence and result as the device overload.
        /// </summary>
        public static bool Write(string filePath, SoftwareVersion[] softwareVersions)
        {
            try
            {
                var jsonFileString = Helper.SerializeToJsonString(softwareVersions);

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                using (var file = new StreamWriter(filePath, true))
                {
                    file.Write(jsonFileString);
                }

                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }
    }
}
