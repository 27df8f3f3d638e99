/*
 * Exercises the side effects of IGlobalStatus setters. Each test composes the services in its own
 * working directory and records the names from PropertyChanged in one shared list. Event
 * subscribers and GlobalDelegate handlers add their entries to the same list, so the assertions
 * fix the order in which notifications and events happen around a single assignment.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using ObriRa.Core;
using Xunit;

namespace ObriRa.Service.Tests
{
    public class StatusTests
    {
        private readonly string workingDirectory;
        private readonly CompositionContainer container;
        private readonly IGlobalStatus status;
        /// <summary>
        /// One list serves all sources, so its order shows what fires before what.
        /// </summary>
        private readonly List<string> seen = new List<string>();

        public StatusTests()
        {
            workingDirectory = ServiceHost.NewWorkingDirectory();
            container = ServiceHost.Compose();
            status = container.GetExportedValue<IGlobalStatus>();
            status.PropertyChanged += (s, e) => seen.Add(e.PropertyName);
        }

        [Fact]
        public void ConnectingPublishesProjectThenParamLoadedAndNotifies()
        {
            status.EventAggregator.GetEvent<ParamLoadedEvent>().Subscribe(b => seen.Add("ParamLoadedEvent " + b));
            status.EventAggregator.GetEvent<ProjectLoadedEvent>().Subscribe(b => seen.Add("ProjectLoadedEvent " + b));

            // Before IsConnect's own notification, the project is marked loaded and published,
            // then the ARM params, each property notifying before its event.
            status.IsConnect = true;

            Assert.Equal(new[] { "IsProjectLoaded", "ProjectLoadedEvent True", "IsArmParamLoaded", "ParamLoadedEvent True", "IsConnect" }, seen);
            Assert.True(status.IsArmParamLoaded);
        }

        [Fact]
        public void OfflineConnectingPublishesNothing()
        {
            status.EventAggregator.GetEvent<ProjectLoadedEvent>().Subscribe(b => seen.Add("ProjectLoadedEvent"));
            // In offline print mode, connecting publishes neither event and leaves the project
            // unloaded.
            status.IsPrintOffline = true;
            status.IsConnect = true;

            Assert.Equal(new[] { "IsPrintOffline", "IsConnect" }, seen);
            Assert.False(status.IsProjectLoaded);
        }

        [Fact]
        public void PrintingRaisesItsRelayOnlyOnStopAndPauseOnEachChange()
        {
            status.GlobalDelegate.PrintStatusChange += (old, now) => seen.Add("print " + old + ">" + now);
            status.GlobalDelegate.PasuseStatusChange += (old, now) => seen.Add("pause " + old + ">" + now);

            status.IsPrinting = true;
            // Repeating true adds nothing, and starting a print raises only the property
            // notification; the print relay fires on the stop, before IsPrinting notifies.
            status.IsPrinting = true;
            // Each pause change raises the pause relay first, as old>new, and then IsPause.
            status.IsPause = true;
            status.IsPause = false;
            status.IsPrinting = false;

            Assert.Equal(new[] { "IsPrinting", "pause False>True", "IsPause", "pause True>False", "IsPause", "print True>False", "IsPrinting" }, seen);
        }

        [Fact]
        public void SettingsPersistAndComeBackInANewComposition()
        {
            status.G_MachineType = 3;
            status.G_PrintLocation_X = 12.5f;
            Assert.Equal(3, status.G_MachineType);
            Assert.Equal(new[] { "G_MachineType", "G_PrintLocation_X" }, seen);

            // A new composition in the same directory starts at 0 until LoadConfigs reads the
            // saved Config.ini; CleanPrintMode, never set, loads as -1.
            var next = ServiceHost.Compose().GetExportedValue<IGlobalStatus>();
            Assert.Equal(0, next.G_MachineType);
            Assert.True(next.LoadConfigs());
            Assert.Equal(3, next.G_MachineType);
            Assert.Equal(12.5f, next.G_PrintLocation_X);
            Assert.Equal(-1, next.CleanPrintMode);
        }

        [Fact]
        public void PrintSpeedSelectSavesAndSwitchesOnlyOnAChange()
        {
            int switches = 0;
            status.GlobalDelegate.SpeedSwitchChange += () => switches++;

            status.PrintSpeedSelect = 2;
            // Setting the same value again does not raise another switch.
            status.PrintSpeedSelect = 2;

            Assert.Equal(1, switches);
            Assert.Contains("m_PrintSpeedSelect=2", File.ReadAllLines(Path.Combine(workingDirectory, "Config.ini")));
            // Reloading the configs raises one more switch, taking the count from 1 to 2.
            status.LoadConfigs();
            Assert.Equal(2, switches);
        }

        [Fact]
        public void XAxisFeedBackIsWrittenToConfigIni()
        {
            status.IsXAxisFeedBack = true;

            // The setter writes to the in-memory ini under ConfigParam and to the file.
            Assert.Equal("True", status.ConfigParam_Ini.GetString("ConfigParam", "IsXAxisFeedBack", ""));
            Assert.Contains("IsXAxisFeedBack=True", File.ReadAllLines(Path.Combine(workingDirectory, "Config.ini")));
        }
    }
}
