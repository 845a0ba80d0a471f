namespace JsonFilePersister
{
    using JsonFilePersister.Model;
    using JsonFilePersister.Utility;
    using System;
    using System.IO;

    public static class JsonFileWriter
    {
        public static void Write(string filePath, Device device)
        {
            try
            {
                // Serializing before deleting means a serialization failure leaves any older file
                // in place.
                var jsonFileString = Helper.SerializeToJsonString(device);

                if (File.Exists(filePath))
                {
                    // The old file is removed, so the append mode below always starts an empty
                    // file.
                    File.Delete(filePath);
                }

                // Append mode only matters if the file reappears between the delete and the open.
                using (var file = new StreamWriter(filePath, true))
                {
                    file.Write(jsonFileString);
                }
            }
            catch (Exception ex)
            {
                // Failures are only printed; callers get no signal that nothing was written.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Same delete-then-write sequence as the device overload.
        /// </summary>
        public static void Write(string filePath, SoftwareVersion[] softwareVersions)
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
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
