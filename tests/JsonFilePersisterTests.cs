/*
 * Tests JsonFileReader and JsonFileWriter against real files in a temporary folder. Reading picks
 * GenericDevice or WithShaftDevice from the "type" member and gives null for anything it can't
 * read. Writing returns false instead of throwing when it can't write. The two other readers parse
 * a multi-line response file and a JSON string. xUnit makes a new instance for each test, so every
 * test gets its own folder from the constructor, and Dispose deletes that folder with all its
 * files.
 */
using System;
using System.IO;
using JsonFilePersister;
using JsonFilePersister.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ServoDriveClient.Tests
{
    public class JsonFilePersisterTests : IDisposable
    {
        /// <summary>
        /// One module with one group holding one variable; address is a JSON number and
        /// defaultValue a string, and 1537 must come back as an int Address.
        /// </summary>
        private const string GenericDeviceText =
            "{\"type\":\"Generic\",\"model\":\"M1\",\"module\":{\"type\":\"Drive\",\"variableGroups\":" +
            "[{\"id\":\"g1\",\"name\":\"Basic\",\"variables\":[{\"id\":\"v1\",\"name\":\"Speed\",\"address\":1537,\"defaultValue\":\"5\"}]}]}}";

        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public JsonFilePersisterTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Every call makes a new GUID-named file, so one test can create several files without
        /// clashes.
        /// </summary>
        private string FileWith(string text)
        {
            var path = Path.Combine(_folder, Guid.NewGuid() + ".json");
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void ReadGenericDeviceKeepsItsModule()
        {
            var device = Assert.IsType<GenericDevice>(JsonFileReader.Read(FileWith(GenericDeviceText)));

            Assert.Equal("M1", device.Model);
            Assert.Equal("Drive", device.Module.Type);
            Assert.Equal("Basic", device.Module.VariableGroups[0].Name);
            Assert.Equal(1537, device.Module.VariableGroups[0].Variables[0].Address);
        }

        [Fact]
        public void ReadShaftDeviceKeepsItsShafts()
        {
            // Shaft X has no variableGroups member, so the reader must accept a shaft without
            // groups; only Y's groups are checked.
            var text = "{\"type\":\"Shaft\",\"model\":\"M2\",\"shafts\":[{\"index\":0,\"name\":\"X\",\"offsetAddress\":0}," +
                       "{\"index\":1,\"name\":\"Y\",\"offsetAddress\":4096,\"variableGroups\":[{\"name\":\"Gains\"}]}]}";

            var device = Assert.IsType<WithShaftDevice>(JsonFileReader.Read(FileWith(text)));

            Assert.Equal(new[] { "X", "Y" }, Array.ConvertAll(device.Shafts, s => s.Name));
            Assert.Equal(4096, device.Shafts[1].OffsetAddress);
            Assert.Equal("Gains", device.Shafts[1].VariableGroups[0].Name);
        }

        [Fact]
        public void ReadGivesNullForAnUnknownTypeAMissingFileAndBadText()
        {
            // An unknown type, a missing type member, a missing file and malformed JSON must each
            // give null without throwing.
            Assert.Null(JsonFileReader.Read(FileWith("{\"type\":\"Other\",\"model\":\"M3\"}")));
            Assert.Null(JsonFileReader.Read(FileWith("{\"model\":\"M3\"}")));
            Assert.Null(JsonFileReader.Read(Path.Combine(_folder, "missing.json")));
            Assert.Null(JsonFileReader.Read(FileWith("{not json")));
        }

        [Fact]
        public void WrittenDeviceReadsBackAndReplacesTheOldFile()
        {
            // The target first holds 4096 'x' characters, far more than the device's JSON; if
            // Write didn't replace the whole file, the leftover characters would make the copy
            // unreadable and the IsType check below would fail on null.
            var path = FileWith(new string('x', 4096));
            var device = (GenericDevice)JsonFileReader.Read(FileWith(GenericDeviceText));
            // Changing Comment shows that the written copy comes from the object and not from the
            // source file.
            device.Comment = "copy";

            Assert.True(JsonFileWriter.Write(path, device));
            // A path inside a folder that doesn't exist makes Write return false.
            Assert.False(JsonFileWriter.Write(Path.Combine(_folder, "missing", "device.json"), device));

            var copy = Assert.IsType<GenericDevice>(JsonFileReader.Read(path));
            Assert.Equal("copy", copy.Comment);
            Assert.Equal("Speed", copy.Module.VariableGroups[0].Variables[0].Name);
        }

        [Fact]
        public void WriteSoftwareVersionsSavesOneArray()
        {
            var path = Path.Combine(_folder, "versions.json");

            var versions = new[] { new SoftwareVersion { Id = 1, Address = 0x10, Code = "A1" }, new SoftwareVersion { Id = 2, Address = 0x11, Code = "B2" } };

            Assert.True(JsonFileWriter.Write(path, versions));
            Assert.False(JsonFileWriter.Write(Path.Combine(_folder, "missing", "versions.json"), versions));

            // The file must hold one JSON array with lower-case member names; 0x10 is 16, the
            // first entry's address.
            var saved = JArray.Parse(File.ReadAllText(path));
            Assert.Equal(2, saved.Count);
            Assert.Equal("B2", (string)saved[1]["code"]);
            Assert.Equal(0x10, (int)saved[0]["address"]);
        }

        [Fact]
        public void ReadReceivedReadsAResponseOverSeveralLines()
        {
            // Members are split by a CR LF pair in one place and a bare LF in another, so
            // ReadReceived must accept both.
            var text = "{\"code\":0,\r\n\"msg\":\"\",\n\"data\":{\"total\":1,\"rows\":[{\"key\":\"k1\",\"version\":\"1.2\",\"fileName\":\"a.json\"}]}}";

            var response = JsonFileReader.ReadReceived(FileWith(text));

            Assert.Equal(0, response.Code);
            Assert.Equal(1, response.Data.Total);
            Assert.Equal("a.json", response.Data.Rows[0].FileName);
            Assert.Null(JsonFileReader.ReadReceived(Path.Combine(_folder, "missing.json")));
        }

        [Fact]
        public void ReadVariableInfoParsesTextAndGivesNullForBadText()
        {
            // ReadVariableInfo takes JSON text, not a path; each row carries only some members,
            // and cut-off text gives null.
            var list = JsonFileReader.ReadVariableInfo("{\"total\":2,\"rows\":[{\"key\":\"a\",\"lang\":\"en\"},{\"key\":\"b\",\"soft\":\"3.0\"}]}");

            Assert.Equal(2, list.Total);
            Assert.Equal("3.0", list.Rows[1].Soft);
            Assert.Null(JsonFileReader.ReadVariableInfo("{\"total\":"));
        }
    }
}
