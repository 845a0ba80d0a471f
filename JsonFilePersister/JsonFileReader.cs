/*
 * Loads model objects from JSON files or strings, printing any exception and returning null
 * instead of throwing. Read parses the file text twice: first as the base Device to read its Type,
 * then as the concrete class that Type selects. ReadReceived flattens line breaks before parsing a
 * Response, and ReadVariableInfo parses text it is given directly.
 */
namespace JsonFilePersister
{
    using JsonFilePersister.Model;
    using JsonFilePersister.Utility;
    using System;
    using System.IO;

    public static class JsonFileReader
    {
        public static Device Read(string filePath)
        {
            Device returnValue = null;

            try
            {
                using (TextReader reader = new StreamReader(filePath))
                {
                    var fileContents = reader.ReadToEnd();

                    // This first pass only reads the Type field; the full object comes from
                    // parsing the same text again below.
                    var stub = (Device)Helper.DeserializeJsonString<Device>(fileContents);

                    if (stub != null)
                    {
                        // A Type other than "Generic" or "Shaft", including null, matches no case,
                        // so the method returns null without printing anything.
                        switch (stub.Type)
                        {
                            case "Generic":
                                {
                                    returnValue = (Device)Helper.DeserializeJsonString<GenericDevice>(fileContents);
                                    break;
                                }

                            case "Shaft":
                                {
                                    returnValue = (Device)Helper.DeserializeJsonString<WithShaftDevice>(fileContents);
                                    break;
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing file, an unreadable file or a parse error all end here, and the caller
                // gets null.
                Console.WriteLine(ex.Message);
            }

            return returnValue;
        }

        public static Response ReadReceived(string filePath)
        {
            Response returnValue = null;

            try
            {
                using (TextReader reader = new StreamReader(filePath))
                {
                    var serializedString = reader.ReadToEnd();

                    // Each '\n' and '\r' becomes a space, so "a\r\nb" turns into "a  b" and the
                    // text keeps its length.
                    serializedString = serializedString.Replace('\n', ' ');
                    serializedString = serializedString.Replace('\r', ' ');

                    returnValue = (Response)Helper.DeserializeJsonString<Response>(serializedString);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return returnValue;
        }

        public static VariableInfoList ReadVariableInfo(string jsonString)
        {
            VariableInfoList returnValue = null;

            try
            {
                // Unlike the other readers, this takes the JSON text itself rather than a file
                // path.
                returnValue = (VariableInfoList)Helper.DeserializeJsonString<VariableInfoList>(jsonString);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return returnValue;
        }
    }
}
