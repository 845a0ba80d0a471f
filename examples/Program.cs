/*
 * Main picks one of three runs from its arguments, and each run drives one part through its public
 * calls and prints what comes back. The exit code is 0 on success, 1 when the part reports a
 * failure and 2 for unrecognised arguments. The device run relies on JsonFileReader giving null
 * and JsonFileWriter giving false on failure. The remote run hooks every push handler before
 * connecting and keeps its client open inside a using block. The wizard run builds its variables
 * through DriveVariable and prints them through PrintVariables.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using DriverInstallationWizard.Pages;
using DriverInstallationWizard.ViewModel;
using DriverInstallationWizard.ViewModel.SpeedMode;
using GarreRia.Core.Communication;
using GarreRia.Core.Communication.Data;
using GarreRia.Core.Communication.DataParser;
using GarreRia.Core.Model;
using GarreRia.Core.Packages;
using GarreRia.Core.Utility;
using InoFunctionDiagramControl.Interface;
using JsonFilePersister;
using JsonFilePersister.Model;

namespace Example
{
    /// <summary>
    /// Runs the parts as a host program would. "device IN OUT" reads a device file, prints it and
    /// writes a copy of it. "remote URL USER SID SECONDS" registers with the remote-debugging server,
    /// creates a room and prints every push it gets for that many seconds. "wizard" plays the setup
    /// wizard's caller over a few drive variables and prints what the steps hand on.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 3 && args[0] == "device")
            {
                return RunDevice(args[1], args[2]);
            }
            int seconds;
            // A SECONDS value that isn't an integer makes the remote form fall through to the
            // usage text, like a wrong argument count does.
            if (args.Length == 5 && args[0] == "remote" && int.TryParse(args[4], out seconds))
            {
                return RunRemote(args[1], args[2], args[3], seconds);
            }
            if (args.Length == 1 && args[0] == "wizard")
            {
                return RunWizard();
            }
            Console.WriteLine("usage: Example.exe device IN.json OUT.json");
            Console.WriteLine("       Example.exe remote URL USER SID SECONDS");
            Console.WriteLine("       Example.exe wizard");
            // Exit code 2 marks wrong arguments and is kept apart from 1, which the runs return
            // when a part fails.
            return 2;
        }

        private static int RunDevice(string inputPath, string outputPath)
        {
            // Read gives null rather than throwing for a missing file, unreadable text or an
            // unknown device type, as the persister tests show, so null is the only failure
            // handled here.
            Device device = JsonFileReader.Read(inputPath);
            if (device == null)
            {
                Console.WriteLine("no device read from " + inputPath);
                return 1;
            }
            Console.WriteLine("type: " + device.Type + ", model: " + device.Model);

            // Each cast is tested on its own; a device of neither kind, or one with no module or
            // no shafts, prints only its type line.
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
                    // A Shaft is passed where a Module is taken, so its variable groups print the
                    // same way as a generic device's module.
                    PrintModule("shaft " + shaft.Name, shaft);
                }
            }

            // Write reports failure by returning false, for example when the output folder doesn't
            // exist.
            if (!JsonFileWriter.Write(outputPath, device))
            {
                Console.WriteLine("not written to " + outputPath);
                return 1;
            }
            Console.WriteLine("written to " + outputPath);
            return 0;
        }

        private static int RunRemote(string url, string userId, string sid, int seconds)
        {
            using (var client = new WebSocketClient(url))
            {
                ActivePushMsgManager pushes = client.ActivePushMsgMgr;
                // All push handlers are attached before Connect, so a push arriving right after
                // connecting is still printed.
                pushes.CommandHandler += (sender, e) => Console.WriteLine("command push: " + e.PushMsg);
                pushes.AssistanceHandler += (sender, e) => Console.WriteLine("assistance push: " + e.PushMsg);
                pushes.InviteExpertHandler += (sender, e) => Console.WriteLine("invitation push: " + e.PushMsg);
                pushes.KickHandler += (sender, e) => Console.WriteLine("kick push: " + e.PushMsg);
                pushes.NotificationHandler += (sender, e) => Console.WriteLine("notification push: " + e.PushMsg);
                client.OnErrorEvent += message => Console.WriteLine("error: " + message);

                client.Connect();
                // Connect itself doesn't report failure, so ConnectState is checked afterwards.
                if (!client.ConnectState)
                {
                    Console.WriteLine("not connected to " + url);
                    return 1;
                }
                // The heartbeat test in RemoteClientTests sets only LoginInfo and then expects
                // heartbeats from that user.
                client.LoginInfo = new LoginDataInfo { UserId = userId, UserName = userId };

                var register = new RegisterRequestInfo(userId, sid);
                // The reply group is added before the request is sent, so even a fast reply finds
                // a group with the request's id; when no reply comes within the 5000 timeout, the
                // callback gets null, which prints "no reply".
                client.AddPacketGroup(new PackageGroup(register.Id, new RegistDataParser(), reply =>
                {
                    var response = reply as RegisterResponseInfo;
                    Console.WriteLine(response == null
                        ? "register: no reply"
                        : "register reply: code " + response.Content.Code + ", " + response.Content.Msg);
                }, 5000));
                client.Send(Helper.SerializeToJsonString(register));
                // The room request has no reply group; its reply arrives as an ordinary message,
                // and the room notification goes to NotificationHandler.
                client.Send(Helper.SerializeToJsonString(new CreateRoomRequestInfo(userId, "customer")));

                // Sleeping inside the using block keeps the connection open for pushes; leaving
                // the block disposes the client.
                Thread.Sleep(TimeSpan.FromSeconds(seconds));
            }
            return 0;
        }

        private static int RunWizard()
        {
            // Each entry gives an address, a default value and the values its items may take;
            // 0x404 has no items at all.
            var page = new BasePage(new[]
            {
                DriveVariable(0x205, 0, 0, 1, 2),
                DriveVariable(0x206, 2, 0, 1, 2),
                DriveVariable(0x207, 1, 0, 1, 2),
                DriveVariable(0x208, 2, 0, 1, 2),
                DriveVariable(0x404, 0),
                DriveVariable(0x601, 0, 0, 1, 2, 3),
            });
            // Each NotifyApplyed raise hands over a step and a variable collection, which is
            // printed under the step's ToString text.
            page.NotifyApplyed += (step, vars) => PrintVariables(step.ToString(), vars);

            var stopStep = new StopSettingViewModel(page) { IsUseBrake = true };
            stopStep.ApplyCommand.Execute(null);
            // Reading page.IsUseBrake after Execute shows whether the stop step passed its
            // IsUseBrake setting on to the page.
            Console.WriteLine("brake used: " + page.IsUseBrake);

            var speedStep = new SpeedModeSourceBSettngViewModel(page);
            // SettingVars is printed only when IsValid accepts the step.
            if (speedStep.IsValid())
            {
                PrintVariables("speed source step", speedStep.SettingVars);
            }
            return 0;
        }

        /// <summary>
        /// Wraps each option value in a VariableItem_Iner; for example, DriveVariable(0x205, 0, 0,
        /// 1, 2) gives address 0x205, default 0 and three items with the values 0, 1 and 2.
        /// </summary>
        private static VariableInfo_Iner DriveVariable(int addr, double defaultVal, params double[] items)
        {
            return new VariableInfo_Iner
            {
                Addr = addr,
                DefaultVal = defaultVal,
                Items = new Collection<VariableItem_Iner>(items.Select(v => new VariableItem_Iner { ItemVal = v }).ToList())
            };
        }

        private static void PrintVariables(string title, Collection<VariableInfo_Iner> vars)
        {
            Console.WriteLine(title + ":");
            foreach (VariableInfo_Iner info in vars)
            {
                // X3 writes at least three upper-case hex digits, so 0x205 prints as 0x205 and
                // 4096 prints as 0x1000.
                Console.WriteLine("  0x" + info.Addr.ToString("X3") + " = " + info.CurentVal);
            }
        }

        private static void PrintModule(string title, Module module)
        {
            Console.WriteLine(title);
            // A module with null VariableGroups prints only its title, and a group whose Variables
            // is null counts as 0 variables.
            foreach (VariableGroup group in module.VariableGroups ?? new VariableGroup[0])
            {
                int count = group.Variables == null ? 0 : group.Variables.Length;
                Console.WriteLine("  group " + group.Name + ": " + count + " variables");
            }
        }
    }
}
