using System;
using JsonFilePersister;
using JsonFilePersister.Model;

namespace Example
{
    /// <summary>
    /// Runs the parts as a host program would. "device IN OUT" reads a device file, prints it and
    /// writes a copy of it.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 3 && args[0] == "device")
            {
                return RunDevice(args[1], args[2]);
            }
            Console.WriteLine("usage: Example.exe device IN.json OUT.json");
            return 2;
        }

        private static int RunDevice(string inputPath, string outputPath)
        {
            Device device = JsonFileReader.Read(inputPath);
            if (device == null)
            {
                Console.WriteLine("no device read from " + inputPath);
                return 1;
            }
            Console.WriteLine("type: " + device.Type + ", model: " + device.Model);

            var generic = device as GenericDevice;
            if (generic != null && generic.Module != null)
            {
                PrintModule("module " + generic.Module.Type, generic.Module);
            }
            var withShaft = device as WithShaftDevice;
            if (withShaft != null && withShaft.Shafts != null)
            {
                foreach (Shaft shaft in withShaft.Shafts)
                {
                    PrintModule("shaft " + shaft.Name, shaft);
                }
            }

            JsonFileWriter.Write(outputPath, device);
            Console.WriteLine("written to " + outputPath);
            return 0;
        }

        private static void PrintModule(string title, Module module)
        {
            Console.WriteLine(title);
            foreach (VariableGroup group in module.VariableGroups ?? new VariableGroup[0])
            {
                int count = group.Variables == null ? 0 : group.Variables.Length;
                Console.WriteLine("  group " + group.Name + ": " + count + " variables");
            }
        }
    }
}
