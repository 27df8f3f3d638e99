/*
 * Drives the board calls exposed by ISDK in order and asserts each return value and the text read
 * back into StringBuilder buffers. It then checks that matching lines reached today's log file.
 * Each test gets its own working directory and composition, takes the ISDK from the global status
 * and starts disconnected. Calls that need the board are therefore asserted false before Connect
 * and true after. Buffers are reused across calls, and each read is expected to leave only its
 * latest result in them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ObriRa.Core;
using Xunit;

namespace ObriRa.Service.Tests
{
    /// <summary>
    /// Board calls through ISDK, answered by the board library's stand-in; each also checks
    /// that the call's line reached the log file.
    /// </summary>
    public class SdkTests
    {
        /// <summary>
        /// Set by NewWorkingDirectory, which also makes it the current directory; files the tests
        /// create or expect live here.
        /// </summary>
        private readonly string workingDirectory;
        private readonly IGlobalStatus status;
        private readonly ISDK sdk;

        public SdkTests()
        {
            workingDirectory = ServiceHost.NewWorkingDirectory();
            status = ServiceHost.Compose().GetExportedValue<IGlobalStatus>();
            sdk = status.SDKService;
            // Forces the offline state whatever the fresh composition starts in, so the first
            // calls of each test see no board.
            sdk.DisconnectBoard_SDK();
        }

        /// <summary>
        /// Reads the whole day's log from the Log folder under the base directory, in a file named
        /// yyyyMMdd.log. Each expected piece only has to appear as a substring. The file is shared
        /// by every test logged that day and is not kept per working directory.
        /// </summary>
        private static void AssertLogged(params string[] lines)
        {
            string log = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log",
                string.Format("{0:yyyyMMdd}.log", DateTime.Now)));
            foreach (string line in lines)
            {
                Assert.Contains(line, log);
            }
        }

        /// <summary>
        /// Gives 4096 characters of starting capacity for the text that the calls write back.
        /// </summary>
        private static StringBuilder Buffer()
        {
            return new StringBuilder(4096);
        }

        private void Connect()
        {
            Assert.True(sdk.ConnectBoard_SDK("127.0.0.1"));
        }

        [Fact]
        public void ConnectionAndState()
        {
            var state = Buffer();
            // Motor moves are refused before any connection.
            Assert.False(sdk.ConsoleMoveMotor_SDK("X", true));
            Assert.False(sdk.ConnectBoard_SDK(""));
            // The same buffer is read twice; each state read replaces the previous text.
            sdk.GetStateInfo_SDK(state);
            // StartsWith is used because the state text carries more fields after State=, such as
            // the UV switches checked in UvLamps.
            Assert.StartsWith("State=Offline", state.ToString());

            Connect();
            sdk.GetStateInfo_SDK(state);
            Assert.StartsWith("State=Idle", state.ToString());
            Assert.True(sdk.ClearErrState_SDK());
            Assert.Equal(0, sdk.GetPrintError_SDK());

            // Param= with nothing after it is the refused empty-address connect.
            AssertLogged("[INFO] Method:ConnectBoard_SDK,Param=,Result=False", "Method:ConnectBoard_SDK,Param=127.0.0.1,Result=True",
                "Method:GetStateInfo_SDK,Result=State=Idle", "Method:DisconnectBoard_SDK", "Method:GetPrintError_SDK,Result=0");
        }

        [Fact]
        public void ProfileAndSavedConfigs()
        {
            var value = Buffer();
            // Starts from no saved configs, so the name list later holds only what this test
            // saves.
            Assert.True(sdk.DeleteALLConfig_SDK());
            Assert.True(sdk.SetProfile_SDK("PrintSpeed", "fast"));
            // Snapshots PrintSpeed=fast under Paper; the value then changes to slow and is saved
            // as Default.
            Assert.True(sdk.SaveAllConfig_SDK("Paper"));
            Assert.True(sdk.SetProfile_SDK("PrintSpeed", "slow"));
            Assert.True(sdk.SaveAllConfigDefault_SDK());
            sdk.GetProfile_SDK("PrintSpeed", value);
            Assert.Equal("slow", value.ToString());
            sdk.GetProfile_SDK("NoSuchKey", value);
            // An unknown key leaves an empty buffer, replacing the earlier slow.
            Assert.Equal("", value.ToString());

            Assert.True(sdk.GetLastConfigName_SDK(value));
            Assert.Equal("Default", value.ToString());
            Assert.True(sdk.GetAllConfigName_SDK(value));
            // Names come back comma-joined in the order they were saved.
            Assert.Equal("Paper,Default", value.ToString());
            // Restores Paper's snapshot into the live profile, so PrintSpeed reads fast again; an
            // unknown name returns false.
            Assert.True(sdk.ResetAllConfig_SDK("Paper"));
            sdk.GetProfile_SDK("PrintSpeed", value);
            Assert.Equal("fast", value.ToString());
            Assert.False(sdk.ResetAllConfig_SDK("Missing"));

            Assert.True(sdk.DeleteConfig_SDK("Paper"));
            // A second delete of the same name fails, and only Default remains.
            Assert.False(sdk.DeleteConfig_SDK("Paper"));
            Assert.True(sdk.GetAllConfigName_SDK(value));
            Assert.Equal("Default", value.ToString());

            // The DeleteConfig line is expected with Param: rather than Param=, in the form the
            // log writes it.
            AssertLogged("Method:SetProfile_SDK,Param=PrintSpeed,Value=fast,Result=True", "[DEBUG] Method:GetProfile_SDK,Param=PrintSpeed,Value=fast",
                "Method:SaveAllConfig_SDK,Param=Paper,Result=True", "Method:GetAllConfigName_SDK,Result=True,fileName=Paper,Default",
                "Method:ResetAllConfig_SDK,Param=Missing,Result=False", "Method:DeleteConfig_SDK,Param:Paper,Result=False",
                "Method:SaveAllConfigDefault_SDK,Result=True", "Method:GetLastConfigName_SDK,Result=True,fileName=Default", "Method:DeleteALLConfig_SDK,Result=True");
        }

        [Fact]
        public void ConfigFileRoundTrip()
        {
            // The path goes in as a StringBuilder, and the file is written into this test's
            // directory.
            var path = new StringBuilder(Path.Combine(workingDirectory, "board.cfg"));
            var value = Buffer();
            sdk.SetProfile_SDK("Head", "4");
            Assert.True(sdk.SaveConfigToFile_SDK(path));
            // The config is saved as plain key=value lines.
            Assert.Contains("Head=4", File.ReadAllLines(path.ToString()));

            sdk.SetProfile_SDK("Head", "8");
            // Loading overwrites the later Head=8 with the saved 4.
            Assert.True(sdk.LoadConfigFromFile_SDK(path));
            sdk.GetProfile_SDK("Head", value);
            Assert.Equal("4", value.ToString());
            // A path with no file returns false; its log line is matched only up to Path=.
            Assert.False(sdk.LoadConfigFromFile_SDK(new StringBuilder(Path.Combine(workingDirectory, "missing.cfg"))));

            AssertLogged("Method:SaveConfigToFile_SDK,Result=True,Path=" + path, "Method:LoadConfigFromFile_SDK,Result=False,Path=");
        }

        [Fact]
        public void MotionAndMeasuring()
        {
            // Seeded with 1, so a read that writes nothing back would show in the final sum.
            double start = 1, end = 1, width = 1, height = 1;
            var position = new SPrayPositionInfo();
            var move = new MOVE_INFO();
            // Reset is refused offline.
            Assert.False(sdk.PrinterReset_SDK());
            Connect();
            // Expected to fail here, before auto-measure is switched on; the same call succeeds
            // after SetHorAutoMeasureWidth_SDK.
            Assert.False(sdk.GetHorMeasureWidth_SDK(ref start, ref end, ref width));
            Assert.True(sdk.ConsoleMoveMotor_SDK("X", true));
            Assert.True(sdk.ConsoleStopMotor_SDK("X"));
            Assert.True(sdk.TestMotorRatio_SDK("Y", false));
            Assert.True(sdk.CalculateMotorRatio_SDK("Y", 100f, 99.5f));
            Assert.True(sdk.RefCalculateYMotorRatio_SDK(2f));
            // Once connected, both the reset and homing Z succeed.
            Assert.True(sdk.PrinterReset_SDK());
            Assert.True(sdk.PrinterResetToZero_SDK("Z"));
            // Moves axis X, id 0, to position 25.5; the log also shows nPositionType=1, which the
            // call does not pass.
            Assert.True(sdk.SetAxisMoveToPos_SDK("X", 0, 25.5));
            Assert.True(sdk.GetSprayPositionInfo_SDK(ref position));
            Assert.True(sdk.GetMovePositionInfo_SDK(ref move));
            Assert.True(sdk.SetHorAutoMeasureWidth_SDK(true));
            Assert.True(sdk.SetVerAutoMeasureWidth_SDK(true));
            Assert.True(sdk.SetZAutoMeasureHeight_SDK(true, false));
            Assert.True(sdk.GetHorMeasureWidth_SDK(ref start, ref end, ref width));
            Assert.True(sdk.GetVerMeasureWidth_SDK(ref start, ref end, ref width));
            Assert.True(sdk.GetZMeasureHeight_SDK(ref height));
            // Both out values read back as 0, so 0 + 0 = 0, where two untouched seeds would have
            // given 2.
            Assert.Equal(0, width + height);

            AssertLogged("Method:PrinterReset_SDK,Result=False", "Method:ConsoleMoveMotor_SDK,Result=True,Type=X,Direction=True",
                "Method:ConsoleStopMotor_SDK,Result=True,Type=X", "Method:TestMotorRatio_SDK,Result=True,Type=Y,Manually=False",
                "Method:CalculateMotorRatio_SDK,Result=True,Type=Y,Expect=100,Actual=99.5", "Method:RefCalculateYMotorRatio_SDK,Result=True,dot=2",
                "Method:PrinterResetToZero_SDK,Result=True,Type=Z", "Method:SetAxisMoveToPos_SDK,Result=True,AxisName=XnAxisId=0,dPos=25.5,nPositionType=1",
                "Method:GetSprayPositionInfo_SDK,Result=True,positionInof=", "Method:SetHorAutoMeasureWidth_SDK,Result=True,Execute=True",
                "Method:SetVerAutoMeasureWidth_SDK,Result=True", "Method:SetZAutoMeasureHeight_SDK,Result=True,Execute=True,isXYMove=False",
                "Method:GetHorMeasureWidth_SDK,Result=True,startPos=0,endPos=0,width=0", "Method:GetVerMeasureWidth_SDK,Result=True",
                "Method:GetZMeasureHeight_SDK,Result=True,height=0");
        }

        [Fact]
        public void PrintingPauseResumeStopWithCallbacks()
        {
            var states = new List<string>();
            var progress = new List<double>();
            // These callbacks record every state name and progress value the SDK reports.
            StatusInfoCallBack onState = s => states.Add(s);
            PrintProcessDelegate onProgress = p => progress.Add(p);
            sdk.SetCallbackStateChange_SDK(onState);
            sdk.SetPrintProgressCallBack_SDK(onProgress);
            // The yield and meter callbacks are set but never checked.
            sdk.SetPrintYiledCallBack_SDK(v => { });
            sdk.SetPrintRealMeterCallback_SDK(m => { });
            var info = new PRINT_INFO();
            // Starting a print is refused offline.
            Assert.False(sdk.StartPrint_SDK(info));

            Connect();
            // Pause is refused while nothing is printing.
            Assert.False(sdk.PausePrint_SDK());
            Assert.True(sdk.StartPrint_SDK(info));
            Assert.True(sdk.SendBlockFile_SDK(new StringBuilder("pass"), 4));
            Assert.True(sdk.SendBlockPack_SDK(new IntPtr(1)));
            // After one block file and one block pack the pass index reads 2, and the
            // upload-finished index matches it.
            Assert.Equal(2, sdk.GetPassIndex_SDK());
            int uploaded = 0;
            Assert.True(sdk.GetUploadFinishedPassIndex_SDK(ref uploaded));
            Assert.Equal(2, uploaded);
            Assert.True(sdk.PausePrint_SDK());
            // Starting a block-file print is refused while paused.
            Assert.False(sdk.StartPrintBlockFile_SDK(info));
            Assert.True(sdk.ResumePrint_SDK());
            Assert.True(sdk.StopPrint_SDK());
            // Once stopped, a second stop returns false.
            Assert.False(sdk.StopPrint_SDK());
            Assert.True(sdk.PrintHeadCalibration_SDK(info, 600, 1, 2));
            Assert.True(sdk.PrintBidirectionalCalibration_SDK(info, 600));
            Assert.True(sdk.PrintFeedpassCalibration_SDK(info, 600));
            Assert.True(sdk.RealtimeBidirectional_SDK(true));
            Assert.True(sdk.RealtimeFeedpass_SDK(false));
            Assert.True(sdk.PrintState_SDK(info));
            // Unregistered before the asserts, so later SDK calls add nothing to the lists.
            sdk.SetCallbackStateChange_SDK(null);
            sdk.SetPrintProgressCallBack_SDK(null);

            // Five states in order: one Idle before the print, then Printing, Paused, Printing on
            // resume and Idle on stop. The calibration and realtime calls add none.
            Assert.Equal(new[] { "Idle", "Printing", "Paused", "Printing", "Idle" }, states);
            // Only two progress reports arrive over the whole run, 0 and 100.
            Assert.Equal(new[] { 0.0, 100.0 }, progress);
            AssertLogged("Method:StartPrint_SDK,Result=False,pInfo=", "Method:StartPrint_SDK,Result=True,pInfo=", "Method:SendBlockPack_SDK,Result=True,frame=1",
                "Method:GetPassIndex_SDK,Result=2", "Method:GetUploadFinishedPassIndex_SDK,Result=True,passIndex=2", "Method:PausePrint_SDK,Result=True", "Method:StartPrintBlockFile_SDK,Result=False",
                "Method:ResumePrint_SDK,Result=True", "Method:StopPrint_SDK,Result=False",
                "Method:PrintHeadCalibration_SDK,Result=True,DPIFreq=600,HeadFilter=1,PrnFilter=2,pInfo=",
                "Method:PrintBidirectionalCalibration_SDK,Result=True,DPIFreq=600", "Method:PrintFeedpassCalibration_SDK,Result=True,DPIFreq=600",
                "Method:RealtimeBidirectional_SDK,Result=True,bAdd=True", "Method:RealtimeFeedpass_SDK,Result=True,bAdd=False", "Method:PrintState_SDK,Result=True");
        }

        [Fact]
        public void PrintheadValues()
        {
            var value = Buffer();
            var output = Buffer();
            var pack = new WaveInfoEdit();
            Connect();
            // Voltage and temperature travel as strings and read back unchanged.
            Assert.True(sdk.SetPrintHeadVoltage_SDK("21.5"));
            Assert.True(sdk.SetPrintHeadTemperature_SDK("40"));
            Assert.True(sdk.GetPrintHeadVoltage_SDK(value));
            Assert.Equal("21.5", value.ToString());
            Assert.True(sdk.GetPrintHeadTemperature_SDK(value));
            Assert.Equal("40", value.ToString());
            Assert.True(sdk.GetPrintheadModuleInfo_SDK(value));
            // The module info joins both values as Voltage=...;Temperature=... in one string.
            Assert.Equal("Voltage=21.5;Temperature=40", value.ToString());

            Assert.True(sdk.SetPrintHeadWaveform_SDK("wave-a"));
            // The download writes OK into the output buffer.
            sdk.DownloadPrintHeadWave_SDK(0, new StringBuilder("{\"wave\":1}"), output);
            Assert.Equal("OK", output.ToString());
            Assert.True(sdk.GetWaveformInfo_SDK(value));
            // Waveform info returns the downloaded JSON, not the name set by
            // SetPrintHeadWaveform_SDK.
            Assert.Equal("{\"wave\":1}", value.ToString());
            // Sends a default WaveInfoEdit; only its log line is checked, with Out_Val=OK.
            sdk.DownloadPrintHeadWavePack_SDK(1, ref pack, output);

            AssertLogged("Method:SetPrintHeadVoltage_SDK,Result=True,strVoltage=21.5", "Method:SetPrintHeadTemperature_SDK,Result=True,strTemperature=40",
                "[DEBUG] Method:GetPrintHeadVoltage_SDK,Result=True,strVoltage=21.5", "[DEBUG] Method:GetPrintHeadTemperature_SDK,Result=True,strTemperature=40",
                "Method:GetPrintheadModuleInfo_SDK,Result=True,info=Voltage=21.5", "Method:SetPrintHeadWaveform_SDK,Result=True,strVal=wave-a",
                "Method:DownloadPrintHeadWave_SDK,ICIndex=0,WaveJson={\"wave\":1},Out_Val=OK", "Method:GetWaveformInfo_SDK,Result=True,info={\"wave\":1}",
                "Method:DownloadPrintHeadWavePack_SDK,ICIndex=1,Out_Val=OK,WaveJson=");
        }

        [Fact]
        public void CleaningAndInk()
        {
            var names = Buffer();
            var texts = Buffer();
            var english = Buffer();
            float speed = 0;
            // Filling ink is refused offline.
            Assert.False(sdk.FillInk_SDK(1, 2f));
            Connect();
            Assert.True(sdk.SetAutoCleanPosition_SDK("Wiper", "10,20"));
            sdk.GetAutoCleanPosition_SDK("Wiper", names);
            Assert.Equal("10,20", names.ToString());
            // Setting a position for Wiper makes it appear in the enabled-motor names.
            sdk.GetAutoCleanEnableMotor_SDK(names, texts, english);
            Assert.Contains("Wiper", names.ToString());

            // Sets one comma-separated action whose first item, Purge, becomes its name.
            Assert.True(sdk.SetAutoCleanAction_SDK("Purge,wipe,flash"));
            sdk.GetAutoCleanActionName_SDK(names);
            Assert.Contains("Purge", names.ToString());
            // Looked up by name, the action returns its full text.
            Assert.True(sdk.GetAutoCleanAction_SDK(new StringBuilder("Purge"), texts));
            Assert.Equal("Purge,wipe,flash", texts.ToString());
            Assert.True(sdk.GetAutoCleanActionNameAndText_SDK(names, texts, english));
            // Both the string and the StringBuilder overloads run the action.
            Assert.True(sdk.DoAutoCleanAction_SDK("Purge"));
            Assert.True(sdk.DoAutoCleanAction_SDK(new StringBuilder("Purge")));
            Assert.True(sdk.DelAutoCleanAction_SDK("Purge"));
            // After deletion the action can no longer run.
            Assert.False(sdk.DoAutoCleanAction_SDK("Purge"));

            sdk.SetCleanAxisSpeed_SDK("Wiper", 12.5f);
            sdk.GetCleanAxisSpeed_SDK("Wiper", ref speed);
            // The speed comes back through the ref argument exactly as set.
            Assert.Equal(12.5f, speed);
            Assert.True(sdk.FillInk_SDK(1, 2f));
            Assert.True(sdk.StartCyclicFillInk_SDK(3, 1f, 5f));
            // This call is checked only through its log line.
            sdk.StopCyclicFillInk_SDK();

            AssertLogged("Method:FillInk_SDK,Result=False,PumpFilter=1,Time=2", "Method:SetAutoCleanPosition_SDK,Result=True,MotorName=Wiper,arrNamelist=10,20",
                "Method:GetAutoCleanPosition_SDK,MotorName=Wiper,arrPositionlist=10,20", "Method:GetAutoCleanEnableMotor_SDK,arrNamelist=",
                "Method:SetAutoCleanAction_SDK,Result=True,arrAction=Purge,wipe,flash", "Method:GetAutoCleanActionName_SDK,arrActionlist=",
                "Method:GetAutoCleanAction_SDK,Result=True,ActionName=Purge,arrAction=Purge,wipe,flash", "Method:GetAutoCleanActionNameAndText_SDK,Result=True,",
                "Method:DoAutoCleanAction_SDK,Result=True,ActionName=Purge", "Method:DelAutoCleanAction_SDK,Result=True,ActionName=Purge",
                "Method:SetCleanAxisSpeed_SDK,MotorName=Wiper,Speed=12.5", "Method:GetCleanAxisSpeed_SDK,MotorName=Wiper,Speed=12.5",
                "Method:StartCyclicFillInk_SDK,Result=True,param=3,time=1,waittime=5", "Method:StopCyclicFillInk_SDK");
        }

        [Fact]
        public void UvLamps()
        {
            int number = 0;
            var lamp = new UVLAMPINFO();
            var state = Buffer();
            Assert.False(sdk.SetUVLampSwitch_SDK(0, true));
            Connect();
            Assert.True(sdk.GetUVLampNumber_SDK(ref number));
            // Two lamps, so the valid indices are 0 and 1; asking for index 2 below fails.
            Assert.Equal(2, number);
            Assert.True(sdk.GetUVLampInfo_SDK(1, ref lamp));
            Assert.True(sdk.SetUVLampInfo_SDK(1, ref lamp));
            Assert.False(sdk.GetUVLampInfo_SDK(number, ref lamp));
            Assert.True(sdk.SetUVLampSwitch_SDK(1, true));
            sdk.GetStateInfo_SDK(state);
            // The state text ends with one switch value per lamp, index 0 first, so turning lamp 1
            // on gives UV=0,1.
            Assert.EndsWith("UV=0,1", state.ToString());
            Assert.True(sdk.SetUVLampSwitch_SDK(1, false));
            sdk.GetStateInfo_SDK(state);
            Assert.EndsWith("UV=0,0", state.ToString());

            AssertLogged("Method:SetUVLampSwitch_SDK,Result=False,Index=0,bSwitchOn=True", "Method:GetUVLampNumber_SDK,Result=True,Number=2",
                "Method:GetUVLampInfo_SDK,Result=False,Index=2,pInfo=", "Method:SetUVLampInfo_SDK,Result=True,Index=1,pInfo=",
                "Method:SetUVLampSwitch_SDK,Result=True,Index=1,bSwitchOn=False");
        }

        [Fact]
        public void UpgradeNeedsAnExistingFile()
        {
            var progress = new List<int>();
            UpdataProjectDelegate onProgress = p => progress.Add(p);
            string missing = Path.Combine(workingDirectory, "missing.bin");
            string image = Path.Combine(workingDirectory, "board.bin");
            // The image only has to exist; its content is the text image.
            File.WriteAllText(image, "image");
            var prn = new PRN_INFO();
            sdk.SetCallBackUpDataProject_SDK(onProgress);
            Connect();

            // Each call with a missing file fails and reports no progress.
            Assert.False(sdk.SetBoardUpgrade_SDK(missing, 1, 0));
            Assert.False(sdk.UpdaterMainBoard_SDK(missing));
            Assert.False(sdk.CheckPrnInfo_SDK(new StringBuilder(missing), true, ref prn));
            Assert.Empty(progress);
            Assert.True(sdk.UpdaterMainBoard_SDK(image));
            // Unregistered before the progress list is compared.
            sdk.SetCallBackUpDataProject_SDK(null);

            // The successful upgrade reports 0 and then 100.
            Assert.Equal(new[] { 0, 100 }, progress);
            AssertLogged("Method:SetBoardUpgrade_SDK,Result=False,filePath=" + missing + ",boardType=1,boardIndex=0",
                "Method:UpdaterMainBoard_SDK,Result=False,filePath=" + missing, "Method:CheckPrnInfo_SDK,Result=False,strPath=" + missing + ",bDirectXDPI=True,pOut=",
                "Method:UpdaterMainBoard_SDK,Result=True");
        }

        [Fact]
        public void Information()
        {
            int speed = 0;
            var version = new HardWareVersionInfo();
            var encryption = new BOARD_ENCRYPTION();
            var logNames = new LogFileAllNames();
            var message = Buffer();
            string copy = Path.Combine(workingDirectory, "arm.log");
            // Offline, the version check fails and writes the reason into the buffer.
            Assert.False(sdk.IsVersionValid_SDK(ref message));
            Assert.Equal("Board not connected", message.ToString());

            Connect();
            Assert.True(sdk.GetLinkSpeed_SDK(ref speed));
            // Link speed reads 1000 once connected.
            Assert.Equal(1000, speed);
            Assert.True(sdk.GetHardWareVersionInfo_SDK(ref version));
            Assert.True(sdk.IsVersionValid_SDK(ref message));
            Assert.True(sdk.GetEncryptionInfo_SDK(ref encryption));
            Assert.True(sdk.GetLogFileAllNamesFromArm_SDK(ref logNames));
            // Copies the board's system.log into the working directory.
            Assert.True(sdk.GetLogToFile_SDK("system.log", copy));
            string[] lines = File.ReadAllLines(copy);
            // The copy starts with the requested name and ends with the Offline and Idle states
            // this test passed through: the disconnect in the constructor, then Connect.
            Assert.Equal("system.log", lines[0]);
            Assert.Equal(new[] { "Offline", "Idle" }, new[] { lines[lines.Length - 2], lines[lines.Length - 1] });

            AssertLogged("Method:IsVersionValid_SDK,Result=False,ErrMessage=Board not connected", "Method:GetLinkSpeed_SDK,Result=True,LinkSpeed=1000",
                "Method:GetHardWareVersionInfo_SDK,Result=True,hardwareVersion=", "Method:GetEncryptionInfo_SDK,Result=True,strVal=",
                "Method:GetLogFileAllNamesFromArm_SDK,Result=True,logNames=", "Method:GetLogToFile_SDK,Result=True,logFileName=system.log,desFilePath=" + copy);
        }

        [Fact]
        public void RunModeAndSolutions()
        {
            var name = Buffer();
            // Run mode is set and read back without connecting.
            sdk.SetRunMode_SDK(2);
            Assert.Equal(2, sdk.GetRunMode_SDK());
            // An empty solution name is refused.
            Assert.False(sdk.SetUseSolution_SDK(""));
            Assert.True(sdk.SetUseSolution_SDK("Textile"));
            Assert.True(sdk.SetUseSolution_SDK("Glass"));
            Assert.True(sdk.GetUseSolution_SDK(name));
            Assert.Equal("Glass", name.ToString());
            Assert.True(sdk.GetSolutionNames_SDK(name));
            // Both names used stay in the list in the order they were set, while the current
            // solution is the last one set.
            Assert.Contains("Textile,Glass", name.ToString());

            AssertLogged("Method:SetRunMode_SDK,mode=2", "Method:GetRunMode_SDK,Result=2", "Method:SetUseSolution_SDK,Result=True,solutionName=Glass",
                "Method:GetUseSolution_SDK,Result=True,solutionName=Glass", "Method:GetSolutionNames_SDK,Result=True,solutionNames=");
        }

        [Fact]
        public void CdKeyIsRefused()
        {
            Connect();
            // The key is refused even while connected.
            Assert.False(sdk.SetEncryptionCDKey_SDK("any-key"));
            AssertLogged("Method:SetEncryptionCDKey_SDK,Result=False");
        }

        [Fact]
        public void NetTypeIsGigaOnlyWhenConnected()
        {
            // The net type is NONE until connected and GIGA after.
            Assert.Equal(NetType.NONE, status.G_NetType);
            Connect();
            Assert.Equal(NetType.GIGA, status.G_NetType);
            // No call in this test queries link speed; this line is matched anywhere in the day's
            // shared log.
            AssertLogged("Method:GetLinkSpeed_SDK,Result=False,LinkSpeed=0");
        }
    }
}
