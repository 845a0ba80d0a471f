/*
 * Tests drive the wizard's view models against a BasePage built from in-memory variables, then
 * check what each page hands back. Each test builds variables with the Var helper and sets
 * properties, runs commands or calls IsValid. It then reads SettingVars, the NotifyApplyed event,
 * image paths or change notifications. The last test checks the greatest common divisor helper.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DriverInstallationWizard.Pages;
using DriverInstallationWizard.ViewModel;
using DriverInstallationWizard.ViewModel.DigtalSetting;
using DriverInstallationWizard.ViewModel.PositonMode;
using DriverInstallationWizard.ViewModel.SpeedMode;
using DriverInstallationWizard.ViewModel.TorqueMode;
using InoFunctionDiagramControl.Interface;
using Xunit;

namespace ServoDriveClient.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Each extra value becomes one item, so Var(0x205, 1, 0, 1, 2) offers items 0, 1 and 2
        /// with default 1; with no extra values Items is empty.
        /// </summary>
        private static VariableInfo_Iner Var(int addr, double defaultVal, params double[] items)
        {
            return new VariableInfo_Iner
            {
                Addr = addr,
                DefaultVal = defaultVal,
                Items = new Collection<VariableItem_Iner>(items.Select(v => new VariableItem_Iner { ItemVal = v }).ToList())
            };
        }

        [Fact]
        public void StopModeApplyHandsTheCallerTheFourModesAndTheBrakeOutput()
        {
            // The defaults 1, 2, 0, 1 of the first four variables become the initial selections
            // checked below, which ties ServoOffMode to 0x205, Fault2Mode to 0x206, BeyondMode to
            // 0x207 and Fault1Mode to 0x208.
            var page = new BasePage(new[]
            {
                Var(0x205, 1, 0, 1, 2), Var(0x206, 2, 0, 1, 2), Var(0x207, 0, 0, 1, 2), Var(0x208, 1, 0, 1, 2), Var(0x404, 0)
            });
            var applied = new List<KeyValuePair<StepType, Collection<VariableInfo_Iner>>>();
            // Every Apply raises the event once, so recording each call lets the test compare the
            // payloads with and without the brake.
            page.NotifyApplyed += (step, vars) => applied.Add(new KeyValuePair<StepType, Collection<VariableInfo_Iner>>(step, vars));
            var viewModel = new StopSettingViewModel(page);

            Assert.Equal(new double[] { 1, 2, 0, 1 }, new[] { viewModel.ServoOffMode, viewModel.Fault2Mode, viewModel.BeyondMode, viewModel.Fault1Mode }.Select(m => m.ItemVal));

            // Without the brake the first Apply sends only the four mode addresses; after
            // IsUseBrake is set, the second also carries 0x404 and the page's flag.
            viewModel.BeyondMode = viewModel.VarInfoBeyondIterms[2];
            viewModel.ApplyCommand.Execute(null);
            viewModel.IsUseBrake = true;
            viewModel.ApplyCommand.Execute(null);

            Assert.Equal(2, applied.Count);
            Assert.All(applied, a => Assert.Equal(StepType.Step_StopModeSetting, a.Key));
            Assert.Equal(new[] { 0x205, 0x206, 0x207, 0x208 }, applied[0].Value.Select(v => v.Addr));
            Assert.Equal(new[] { 0x205, 0x206, 0x207, 0x208, 0x404 }, applied[1].Value.Select(v => v.Addr));
            // 0x207 now holds 2, the selection made above, while the other modes keep their
            // defaults.
            Assert.Equal(new double[] { 1, 2, 2, 1, 9 }, applied[1].Value.Select(v => v.CurentVal));
            Assert.True(page.IsUseBrake);
        }

        [Fact]
        public void SpeedSourceAndTorqueLimitPutTheSelectedValueIntoSettingVars()
        {
            // Both view models share one page, and each picks out its own variable by address.
            var page = new BasePage(new[] { Var(0x601, 0, 0, 1, 2), Var(0x707, 0, 0, 1, 2, 3, 4, 7) });
            var speed = new SpeedModeSourceBSettngViewModel(page);
            var torque = new TorqueCommandLimitSettingViewModel(page);

            // The selection starts on item value 1 even though the variable's default is 0.
            Assert.Equal(1, speed.SelectMode.ItemVal);
            speed.SelectMode = speed.SourceAModes[2];
            Assert.True(speed.IsValid());
            // A second IsValid still leaves a single entry, so repeated validation does not add
            // duplicates.
            Assert.True(speed.IsValid());
            var speedVar = Assert.Single(speed.SettingVars);
            Assert.Equal(0x601, speedVar.Addr);
            Assert.Equal(2, speedVar.CurentVal);

            Assert.Equal("../../res/image/TorqueLimit0.png", torque.ImgSource);
            torque.SelectMode = torque.RunModes[3];
            Assert.Equal("../../res/image/TorqueLimit3.png", torque.ImgSource);
            // RunModes[5] carries value 7; the image stays TorqueLimit3 while the stored value
            // becomes 7, not the index 5.
            torque.SelectMode = torque.RunModes[5];
            Assert.Equal("../../res/image/TorqueLimit3.png", torque.ImgSource);
            Assert.True(torque.IsValid());
            var torqueVar = Assert.Single(torque.SettingVars);
            Assert.Equal(0x707, torqueVar.Addr);
            Assert.Equal(7, torqueVar.CurentVal);
        }

        [Fact]
        public void MultiFragmentFillsItsRangesAndFollowsTheRunMode()
        {
            // MinVal 1 and MaxVal 4 expand into FragmentIndex 1 to 4, and the default 3 becomes
            // FragmentCount; start's range 2 to 3 fills StartFragmentIndex.
            var count = Var(0x1101, 3, 0);
            count.MinVal = 1;
            count.MaxVal = 4;
            var start = Var(0x1105, 2);
            start.MinVal = 2;
            start.MaxVal = 3;
            var page = new BasePage(new[] { count, Var(0x1102, 0, 5, 6), Var(0x1103, 0, 7), Var(0x1104, 0, 8), start });
            var viewModel = new MultiFragmentDetailSettingViewMode(page);
            var changed = new List<string>();
            viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            Assert.Equal(new[] { 1, 2, 3, 4 }, viewModel.FragmentIndex);
            Assert.Equal(new[] { 2, 3 }, viewModel.StartFragmentIndex);
            Assert.Equal(3, viewModel.FragmentCount);
            // The margin variable's default 0 is not among its items 5 and 6, yet the first item,
            // 5, is selected.
            Assert.Equal(5, viewModel.MarginMode.ItemVal);

            viewModel.MarginMode = viewModel.VarInfoMarginModeItems[1];
            // Changing the margin raises exactly one notification, named MarginMode.
            Assert.Equal(new[] { "MarginMode" }, changed);

            var flags = new List<bool[]>();
            foreach (int mode in new[] { 0, 1, 2, 3 })
            {
                viewModel.RunMode = mode;
                flags.Add(new[] { viewModel.IsUseMargin, viewModel.IsWaitingTime });
            }
            // Run modes 0 and 1 enable both margin and waiting time, 2 disables both, and 3 keeps
            // only the margin.
            Assert.Equal(new[] { new[] { true, true }, new[] { true, true }, new[] { false, false }, new[] { true, false } }, flags);
        }

        [Fact]
        public void DigitalPanesKeepSettingVarsForNullAndClearThemForAnEmptyList()
        {
            var page = new BasePage(new VariableInfo_Iner[0]);
            var output = Var(0x404, 0);
            // The page has no variables, so the panes get their variables only through DIDOVars
            // and VDIDOVars.
            var dido = new DIDOSettingPaneViewModel(page) { DIDOVars = new List<VariableInfo_Iner> { output } };
            var vdido = new VDIDOSettingPaneViewModel(page) { VDIDOVars = new List<VariableInfo_Iner> { output } };
            var mode = new DigitalSettingModeViewModel();
            mode.SettingVars.Add(output);

            foreach (ViewModelWizardBase pane in new ViewModelWizardBase[] { dido, vdido })
            {
                Assert.True(pane.IsValid());
                // IsValid puts the same assigned instance into SettingVars, not a copy.
                Assert.Same(output, Assert.Single(pane.SettingVars));
            }
            dido.DIDOVars = null;
            vdido.VDIDOVars = null;
            // A null list leaves the earlier SettingVars untouched.
            Assert.True(dido.IsValid() && vdido.IsValid());
            Assert.Single(dido.SettingVars);
            Assert.Single(vdido.SettingVars);

            dido.DIDOVars = new List<VariableInfo_Iner>();
            vdido.VDIDOVars = new List<VariableInfo_Iner>();
            // An empty list clears SettingVars, and DigitalSettingModeViewModel's IsValid drops
            // the variable added to it by hand.
            Assert.True(dido.IsValid() && vdido.IsValid() && mode.IsValid());
            Assert.Empty(dido.SettingVars);
            Assert.Empty(vdido.SettingVars);
            Assert.Empty(mode.SettingVars);
        }

        [Fact]
        public void MaxDivsionIsTheGreatestCommonDivisorInEitherOrder()
        {
            // Argument order does not change the result, coprime inputs give 1, and a zero
            // argument yields the other value.
            Assert.Equal(6, DriverInstallationWizard.Utility.Utility.MaxDivsion(12, 18));
            Assert.Equal(6, DriverInstallationWizard.Utility.Utility.MaxDivsion(18, 12));
            Assert.Equal(1, DriverInstallationWizard.Utility.Utility.MaxDivsion(17, 5));
            Assert.Equal(5, DriverInstallationWizard.Utility.Utility.MaxDivsion(0, 5));
        }
    }
}
