/*
 * Exposes a native printer-control library to the rest of the program through the ISDK interface.
 * Each native function is declared as a static P/Invoke method, and each has an instance wrapper
 * ending in _SDK that calls it and passes its result back. Most wrappers also write the arguments
 * and result to the shared LogHelper and turn any exception into a neutral return value, usually
 * false. Output comes back through caller-supplied StringBuilder buffers or ref structs that the
 * native code fills in. The class keeps no managed state, so wrappers depend on one another only
 * through whatever the native side holds between calls.
 */
using System;
using ObriRa.Common;
using ObriRa.Core;
using System.ComponentModel.Composition;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Text;

namespace ObriRa.Service
{
    /// <summary>
    /// Exported to MEF under the ISDK contract, so importers of ISDK can receive an instance from
    /// the composition container.
    /// </summary>
    [Export(typeof(ISDK))]
    public class SDKService : ISDK
    {
        #region 声明C#接口

        /// <summary>
        /// Every declaration below loads from this one library name. No EntryPoint is set, so each
        /// C# method name is also the exported function name it binds to. No CharSet is set either,
        /// so string and StringBuilder arguments are marshaled as ANSI text.
        /// </summary>
        private const string FuncApiName = "bsSDKLib.dll";

        /// <summary>
        /// The bool result is marshaled from a 4-byte Win32 BOOL, which is the P/Invoke default.
        /// Bool parameters in later declarations, such as Dirction or bAdd, use the same 4-byte
        /// form.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern bool ConnectBoard(string ArmIP);

        /// <summary>
        /// Returns nothing, so a caller cannot learn from this call whether the disconnect worked.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern void DisconnectBoard();

        /// <summary>
        /// A StringBuilder argument is an in/out buffer. The marshaler gives native code a buffer
        /// sized by the builder's Capacity and copies the text back after the call, so callers must
        /// reserve enough capacity before calling.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern void GetStateInfo(StringBuilder sb);

        /// <summary>
        /// Both the key and the value go to native code as plain input strings, and only the bool
        /// reports success.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern bool SetProfile(string Key, string Val);

        /// <summary>
        /// The value is written into the Val buffer, and the void return carries no success flag,
        /// so only the buffer contents show what was read.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern void GetProfile(string Key, StringBuilder Val);

        [DllImport(FuncApiName)]
        public static extern bool SaveAllConfig(string fileName);


        [DllImport(FuncApiName)]
        public static extern bool SaveAllConfigDefault();

        [DllImport(FuncApiName)]
        public static extern bool DeleteConfig(string Name);

        [DllImport(FuncApiName)]
        public static extern bool DeleteALLConfig();

        [DllImport(FuncApiName)]
        public static extern bool ResetAllConfig(string fileName);

        /// <summary>
        /// Returns a success flag and also fills the buffer. A false result may leave the buffer
        /// unchanged or partly written.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern bool GetLastConfigName(StringBuilder fileName);

        [DllImport(FuncApiName)]
        public static extern bool GetAllConfigName(StringBuilder fileName);

        [DllImport(FuncApiName)]
        public static extern bool ConsoleMoveMotor(string Type, bool Dirction);

        [DllImport(FuncApiName)]
        public static extern bool ConsoleStopMotor(string Type);
    
        [DllImport(FuncApiName)]
        public static extern bool TestMotorRatio(string Type, bool Manually);

        [DllImport(FuncApiName)]
        public static extern bool CalculateMotorRatio(string Type, float Expect, float Actual);

        [DllImport(FuncApiName)]
        public static extern bool PrinterReset();

        [DllImport(FuncApiName)]
        public static extern bool PrinterResetToZero(string Type);

        /// <summary>
        /// The optional nPositionType is filled in at each call site when the code is compiled, so
        /// any caller that leaves it out passes 1.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern bool SetAxisMoveToPos(string AxisName, int nAxisId, double dPos, int nPositionType = 1);

        /// <summary>
        /// Passing by ref lets native code write into the caller's struct. The struct's managed
        /// layout must match the layout the native function expects.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern bool GetSprayPositionInfo(ref SPrayPositionInfo positionInof);
        
        /// <summary>
        /// PRINT_INFO is taken without ref, unlike the struct parameters marked ref elsewhere in
        /// this block.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern bool StartPrint(PRINT_INFO pInfo);

        [DllImport(FuncApiName)]
        public static extern bool StopPrint();

        [DllImport(FuncApiName)]
        public static extern bool PausePrint();

        [DllImport(FuncApiName)]
        public static extern bool ResumePrint();

        [DllImport(FuncApiName)]
        public static extern bool StartPrintBlockFile(PRINT_INFO pInfo);

        /// <summary>
        /// nSize travels separately from the builder, and nothing here checks it against the
        /// builder's length.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern bool SendBlockFile(StringBuilder pData, int nSize);

        /// <summary>
        /// Only the address is passed. The memory behind frame belongs to the caller and must stay
        /// valid until the call returns.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern bool SendBlockPack(IntPtr frame);

        /// <summary>
        /// Returns a plain int rather than a bool, so the error code itself is the result.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern int GetPrintError();

        [DllImport(FuncApiName)]
        public static extern bool GetPrintheadModuleInfo(StringBuilder Info);

        /// <summary>
        /// DoAutoCleanAction is declared twice. This overload passes the action name as an in/out
        /// buffer; the later one passes it as an input string. Both bind to the same exported
        /// function because neither sets an EntryPoint.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern bool DoAutoCleanAction(StringBuilder ActionName);

        [DllImport(FuncApiName)]
        public static extern bool SetPrintHeadVoltage(string strVoltage);

        [DllImport(FuncApiName)]
        public static extern bool SetPrintHeadTemperature(string strTemperature);

        [DllImport(FuncApiName)]
        public static extern bool GetPrintHeadVoltage(StringBuilder strVoltage);

        [DllImport(FuncApiName)]
        public static extern bool GetPrintHeadTemperature(StringBuilder strTemperature);

        [DllImport(FuncApiName)]
        public static extern bool RefCalculateYMotorRatio(float dot);

        [DllImport(FuncApiName)]
        public static extern bool PrintHeadCalibration(PRINT_INFO pInfo, int DPIFreq, int HeadFilter, int PrnFilter);

        [DllImport(FuncApiName)]
        public static extern bool PrintBidirectionalCalibration(PRINT_INFO pInfo, int DPIFreq);

        [DllImport(FuncApiName)]
        public static extern bool PrintFeedpassCalibration(PRINT_INFO pInfo, int DPIFreq);

        [DllImport(FuncApiName)]
        public static extern bool RealtimeBidirectional(bool bAdd);

        [DllImport(FuncApiName)]
        public static extern bool RealtimeFeedpass(bool bAdd);

        [DllImport(FuncApiName)]
        public static extern bool PrintState(PRINT_INFO pInfo);

        [DllImport(FuncApiName)]
        public static extern bool GetWaveformInfo(StringBuilder sb);

        [DllImport(FuncApiName)]
        public static extern bool SetPrintHeadWaveform(string strVal);

        /// <summary>
        /// Returns nothing; whatever the native side reports comes back only through the Out_Val
        /// buffer.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern void DownloadPrintHeadWave(int ICIndex, StringBuilder WaveJson, StringBuilder Out_Val);

        /// <summary>
        /// Here the wave data is a ref struct instead of a JSON text buffer, and the native side
        /// may write back into it.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern void DownloadPrintHeadWavePack(int ICIndex, ref WaveInfoEdit WaveJson, StringBuilder Out_Val);

        /// <summary>
        /// Fills three separate buffers in one call, and each one needs its own capacity reserved
        /// beforehand.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern void GetAutoCleanEnableMotor(StringBuilder arrNamelist, StringBuilder arrChineseNameList, StringBuilder arrEngList);

        [DllImport(FuncApiName)]
        public static extern void GetAutoCleanPosition(string MotorName, StringBuilder arrPositionlist);

        [DllImport(FuncApiName)]
        public static extern bool SetAutoCleanPosition(string MotorName, string arrNamelist);

        [DllImport(FuncApiName)]
        public static extern void GetAutoCleanActionName(StringBuilder arrActionlist);

        [DllImport(FuncApiName)]
        public static extern bool GetAutoCleanAction(StringBuilder ActionName, StringBuilder arrAction);

        [DllImport(FuncApiName)]
        public static extern bool GetAutoCleanActionNameAndText(StringBuilder arrActionlist, StringBuilder arrActionText, StringBuilder arrActionTxtEng);

        [DllImport(FuncApiName)]
        public static extern bool SetAutoCleanAction(string arrAction);

        [DllImport(FuncApiName)]
        public static extern bool DelAutoCleanAction(string ActionName);

        [DllImport(FuncApiName)]
        public static extern bool DoAutoCleanAction(string ActionName);

        /// <summary>
        /// The pump selector is a single byte, so values above 255 cannot be expressed here.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern bool FillInk(byte PumpFilter, float Time);

        [DllImport(FuncApiName)]
        public static extern bool StartCyclicFillInk(byte param, float Time, float waitTime);

        [DllImport(FuncApiName)]
        public static extern void StopCyclicFillInk();

        [DllImport(FuncApiName)]
        public static extern bool SetBoardUpgrade(string filePath, int boardType, int boardIndex);

        [DllImport(FuncApiName)]
        public static extern bool UpdaterMainBoard(string filePath);

        /// <summary>
        /// The delegate is marshaled to a native function pointer that the library can call later,
        /// outside this call. The other callback registrations below pass their delegates the same
        /// way.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern void SetCallBackUpDataProject(UpdataProjectDelegate UpdataCallBack);

        [DllImport(FuncApiName)]
        public static extern bool GetUVLampNumber(ref int Number);

        [DllImport(FuncApiName)]
        public static extern bool GetUVLampInfo(int Index, ref UVLAMPINFO pInfo);

        [DllImport(FuncApiName)]
        public static extern bool SetUVLampInfo(int Index, ref UVLAMPINFO pInfo);

        [DllImport(FuncApiName)]
        public static extern bool SetUVLampSwitch(int Index, bool bSwitchOn);

        [DllImport(FuncApiName)]
        public static extern bool SetHorAutoMeasureWidth(bool Execute);

        [DllImport(FuncApiName)]
        public static extern bool SetVerAutoMeasureWidth(bool Execute);

        [DllImport(FuncApiName)]
        public static extern bool SetZAutoMeasureHeight(bool Execute, bool isXYMove);

        /// <summary>
        /// Three doubles are returned through ref: the start position, the end position and the
        /// width.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern bool GetHorMeasureWidth(ref double startPos, ref double endPos, ref double width);

        [DllImport(FuncApiName)]
        public static extern bool GetVerMeasureWidth(ref double startPos, ref double endPos, ref double width);

        [DllImport(FuncApiName)]
        public static extern bool GetZMeasureHeight(ref double height);

        /// <summary>
        /// The path goes in as a buffer and the parsed file details come back in the ref struct.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern bool CheckPrnInfo(StringBuilder strPath, bool bDirectXDPI, ref PRN_INFO pOut);

        [DllImport(FuncApiName)]
        public static extern bool ClearErrState();

        [DllImport(FuncApiName)]
        public static extern bool GetMovePositionInfo(ref MOVE_INFO pInfo);

        /// <summary>
        /// The pass index is the return value itself, with no separate success flag.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern int GetPassIndex();

        [DllImport(FuncApiName)]
        public static extern bool GetUploadFinishedPassIndex(ref int passIndex);

        [DllImport(FuncApiName)]
        public static extern void SetCallbackStateChange(StatusInfoCallBack callback);

        [DllImport(FuncApiName)]
        public static extern void SetPrintProgressCallBack(PrintProcessDelegate callBack);

        [DllImport(FuncApiName)]
        public static extern bool GetLinkSpeed(ref int LinkSpeed);

        [DllImport(FuncApiName)]
        public static extern bool GetHardWareVersionInfo(ref  HardWareVersionInfo hardwareVersion);

        [DllImport(FuncApiName)]
        public static extern bool IsVersionValid(StringBuilder ErrMessage);

        [DllImport(FuncApiName)]
        public static extern void SetPrintYiledCallBack(PrintPredictedValueCallBack callBack);

        [DllImport(FuncApiName)]
        public static extern void SetPrintRealMeterCallback(PrintRealMeterCallBack callBack);

        [DllImport(FuncApiName)]
        public static extern bool SaveConfigToFile(StringBuilder Path);

        [DllImport(FuncApiName)]
        public static extern bool LoadConfigFromFile(StringBuilder Path);

        [DllImport(FuncApiName)]
        public static extern bool SetEncryptionCDKey(string Path);

        [DllImport(FuncApiName)]
        public static extern bool GetEncryptionInfo(ref BOARD_ENCRYPTION stVal);

        [DllImport(FuncApiName)]
        public static extern bool GetLogFileAllNamesFromArm(ref LogFileAllNames logNames);

        [DllImport(FuncApiName)]
        public static extern bool GetLogToFile(string logFileName,string desFilePath);

        [DllImport(FuncApiName)]
        public static extern bool GetUseSolution(StringBuilder solutionName);

        [DllImport(FuncApiName)]
        public static extern bool GetSolutionNames(StringBuilder solutionName);

        [DllImport(FuncApiName)]
        public static extern bool SetUseSolution(string solutionName);

        [DllImport(FuncApiName)]
        public static extern void SetCleanAxisSpeed(string MotorName, float Speed);

        [DllImport(FuncApiName)]
        public static extern void GetCleanAxisSpeed(string MotorName, ref float Speed);

        /// <summary>
        /// The mode comes back as a bare int. Its values are defined only by the native side.
        /// </summary>
        [DllImport(FuncApiName)]
        public static extern int GetRunMode();

        [DllImport(FuncApiName)]
        public static extern void SetRunMode(int mode);
        
        #endregion
        #region 实现C#接口

        /// <summary>
        /// With this attribute, on .NET Framework 4 and later, the catch below also receives
        /// corrupted-state exceptions, such as an access violation raised inside native code.
        /// Without it, those exceptions bypass catch (Exception) and end the process. Every wrapper
        /// that carries the attribute uses the same try, log, return pattern.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool ConnectBoard_SDK(string ArmIP)
        {
            try
            {

                // The log line is written only after the native call returns. A call that throws
                // therefore leaves no parameter entry, only the error entry written by the catch.
                var result = ConnectBoard(ArmIP);
                // If writing the log entry itself throws, the catch still returns false, even
                // though the native call has already run.
                LogHelper.Instance.WriteInfoLog(string.Format("Method:ConnectBoard_SDK,Param={0},Result={1}", ArmIP, result));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                // false stands for both a native failure and a caught exception, so a caller
                // cannot tell the two apart from the return value alone.
                return false;
            }
        }

        /// <summary>
        /// Both the native call and this wrapper return void. An exception is logged and swallowed,
        /// so the caller gets no sign of failure.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void DisconnectBoard_SDK()
        {
            try
            {
                DisconnectBoard();
                LogHelper.Instance.WriteInfoLog("Method:DisconnectBoard_SDK");
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
            }
        }

        /// <summary>
        /// Formatting sb calls StringBuilder.ToString, so the log records the text the native side
        /// left in the buffer after the call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void GetStateInfo_SDK(StringBuilder sb)
        {
            try
            {
                GetStateInfo(sb);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetStateInfo_SDK,Result={0}", sb));

            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
            }
        }

        /// <summary>
        /// The key, the value and the result all go into one info entry, which lets a setting be
        /// traced from the log.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetProfile_SDK(string Key, string Val)
        {
            try
            {
                var result = SetProfile(Key, Val);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetProfile_SDK,Param={0},Value={1},Result={2}", Key, Val, result));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// This read is logged at debug level, as are the print-head voltage and temperature reads.
        /// Every other wrapper logs at info level.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void GetProfile_SDK(string Key, StringBuilder Val)
        {
            try
            {
                GetProfile(Key, Val);
                LogHelper.Instance.WriteDebugLog(string.Format("Method:GetProfile_SDK,Param={0},Value={1}", Key, Val));
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
            }
        }

        /// <summary>
        /// fileName is forwarded unchanged; how it names a file is decided by the native side.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SaveAllConfig_SDK(string fileName)
        {
            try
            {
                var result = SaveAllConfig(fileName);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SaveAllConfig_SDK,Param={0},Result={1}", fileName, result));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Takes no name at all; which configuration counts as the default is decided by native
        /// code.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SaveAllConfigDefault_SDK()
        {
            try
            {
                var result = SaveAllConfigDefault();
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SaveAllConfigDefault_SDK,Result={0}", result));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Removes one configuration by name, and the name is logged next to the result.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool DeleteConfig_SDK(string Name)
        {
            try
            {
                var result = DeleteConfig(Name);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:DeleteConfig_SDK,Param:{0},Result={1}", Name, result));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Has no parameters, so this single call affects every configuration the native side
        /// holds.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool DeleteALLConfig_SDK()
        {
            try
            {
                var result = DeleteALLConfig();
                LogHelper.Instance.WriteInfoLog(string.Format("Method:DeleteALLConfig_SDK,Result={0}", result));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Forwards the file name and logs it with the result. No name is checked on the managed
        /// side.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool ResetAllConfig_SDK(string fileName)
        {
            try
            {
                var result = ResetAllConfig(fileName);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:ResetAllConfig_SDK,Param={0},Result={1}", fileName, result));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The result is logged before the buffer contents. When the result is false, the buffer
        /// may still hold stale text from earlier use.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetLastConfigName_SDK(StringBuilder fileName)
        {
            try
            {
                var result = GetLastConfigName(fileName);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetLastConfigName_SDK,Result={0},fileName={1}", result, fileName));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The native side writes every configuration name into one buffer. How the names are
        /// separated is set by native code, so callers parse the text themselves.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetAllConfigName_SDK(StringBuilder fileName)
        {
            try
            {
                var result = GetAllConfigName(fileName);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetAllConfigName_SDK,Result={0},fileName={1}", result, fileName));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Type and Dirction are forwarded as they are. Dirction is marshaled as a 4-byte BOOL.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool ConsoleMoveMotor_SDK(string Type, bool Dirction)
        {
            try
            {
                var result = ConsoleMoveMotor(Type, Dirction);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:ConsoleMoveMotor_SDK,Result={0},Type={1},Direction={2}", result, Type, Dirction));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Stops the motor named by Type, the same kind of name that ConsoleMoveMotor_SDK takes.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool ConsoleStopMotor_SDK(string Type)
        {
            try
            {
                var result = ConsoleStopMotor(Type);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:ConsoleStopMotor_SDK,Result={0},Type={1}", result, Type));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Manually is forwarded as a 4-byte BOOL. The result and both arguments are logged
        /// together.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool TestMotorRatio_SDK(string Type, bool Manually)
        {
            try
            {
                var result = TestMotorRatio(Type, Manually);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:TestMotorRatio_SDK,Result={0},Type={1},Manually={2}", result, Type, Manually));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// string.Format uses the current culture, so a float such as 1.5 is logged as "1,5" under
        /// a culture that uses a decimal comma. The values passed to native code are unaffected.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool CalculateMotorRatio_SDK(string Type, float Expect, float Actual)
        {
            try
            {
                var result = CalculateMotorRatio(Type, Expect, Actual);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:CalculateMotorRatio_SDK,Result={0},", result)
                    + string.Format("Type={0},Expect={1},Actual={2}", Type, Expect, Actual));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        public bool PrinterReset_SDK()
        {
            try
            {
                var result = PrinterReset();
                LogHelper.Instance.WriteInfoLog(string.Format("Method:PrinterReset_SDK,Result={0}", result));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        public bool PrinterResetToZero_SDK(string Type)
        {
            try
            {
                var result = PrinterResetToZero(Type);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:PrinterResetToZero_SDK,Result={0},Type={1}", result, Type));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The default of 1 is repeated here, so an ISDK caller that leaves out nPositionType sends
        /// 1 to native code. An explicit value is passed through unchanged.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetAxisMoveToPos_SDK(string AxisName, int nAxisId, double dPos, int nPositionType = 1)
        {
            try
            {
                var result = SetAxisMoveToPos(AxisName, nAxisId, dPos, nPositionType);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetAxisMoveToPos_SDK,Result={0},AxisName={1}", result, AxisName)
                    + string.Format("nAxisId={0},dPos={1},nPositionType={2}", nAxisId, dPos, nPositionType));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The ref argument is forwarded, so the caller's variable holds the native values after
        /// the call. Those updated values are what the generic logger overload receives.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetSprayPositionInfo_SDK(ref SPrayPositionInfo positionInof)
        {
            try
            {
                var result = GetSprayPositionInfo(ref positionInof);
                LogHelper.Instance.WriteInfoLog<SPrayPositionInfo>(string.Format("Method:GetSprayPositionInfo_SDK,Result={0},positionInof=", result), positionInof);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The print settings go to native code once, and the same instance is handed to the
        /// generic log overload after the call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool StartPrint_SDK(PRINT_INFO pInfo)
        {
            try
            {
                var result = StartPrint(pInfo);
                LogHelper.Instance.WriteInfoLog<PRINT_INFO>(string.Format("Method:StartPrint_SDK,Result={0},pInfo=", result), pInfo);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Takes no arguments; only the returned bool and the log entry record the outcome.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool StopPrint_SDK()
        {
            try
            {
                var result = StopPrint();
                LogHelper.Instance.WriteInfoLog(string.Format("Method:StopPrint_SDK,Result={0}", result));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Pause and the resume below are separate native calls. This layer keeps no paused flag of
        /// its own.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool PausePrint_SDK()
        {
            try
            {
                var result = PausePrint();
                LogHelper.Instance.WriteInfoLog(string.Format("Method:PausePrint_SDK,Result={0}", result));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }

        }

        /// <summary>
        /// Resumes with no parameters, so native code alone decides what is resumed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool ResumePrint_SDK()
        {
            try
            {
                var result = ResumePrint();
                LogHelper.Instance.WriteInfoLog(string.Format("Method:ResumePrint_SDK,Result={0}", result));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Starts a print in which the data is then supplied in pieces through SendBlockFile_SDK or
        /// SendBlockPack_SDK.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool StartPrintBlockFile_SDK(PRINT_INFO pInfo)
        {
            try
            {
                var result = StartPrintBlockFile(pInfo);
                LogHelper.Instance.WriteInfoLog<PRINT_INFO>(string.Format("Method:StartPrintBlockFile_SDK,Result={0},pInfo=", result), pInfo);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The native result is returned directly and no info entry is written, so successful sends
        /// leave no trace in the log and only exceptions are recorded.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SendBlockFile_SDK(StringBuilder pData, int nSize)
        {
            try
            {
                return SendBlockFile(pData, nSize);
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The IntPtr is formatted with its ToString, so the log shows the buffer's address as a
        /// decimal number, not its contents.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SendBlockPack_SDK(IntPtr frame)
        {
            try
            {
                var result = SendBlockPack(frame);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SendBlockPack_SDK,Result={0},frame={1}", result, frame));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// This wrapper has neither a try block nor the corrupted-state attribute. Any exception,
        /// including a missing library or entry point, propagates to the caller, and the info entry
        /// is written only on success.
        /// </summary>
        public int GetPrintError_SDK()
        {
            var result = GetPrintError();
            LogHelper.Instance.WriteInfoLog(string.Format("Method:GetPrintError_SDK,Result={0}", result));
            return result;
        }

        /// <summary>
        /// The module details are written into Info, and the log records that text along with the
        /// result.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetPrintheadModuleInfo_SDK(StringBuilder Info)
        {
            try
            {
                var result = GetPrintheadModuleInfo(Info);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetPrintheadModuleInfo_SDK,Result={0},info={1}", result, Info));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Passing a StringBuilder selects the buffer overload of DoAutoCleanAction, so the native
        /// side may also write back into ActionName.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool DoAutoCleanAction_SDK(StringBuilder ActionName)
        {
            try
            {
                var result = DoAutoCleanAction(ActionName);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:DoAutoCleanAction_SDK,Result={0},ActionName={1}", result, ActionName));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The voltage travels as text, and any parsing or range check happens on the native side.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetPrintHeadVoltage_SDK(string strVoltage)
        {
            try
            {
                var result = SetPrintHeadVoltage(strVoltage);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetPrintHeadVoltage_SDK,Result={0},strVoltage={1}", result, strVoltage));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The temperature is also sent as a string and logged exactly as given.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetPrintHeadTemperature_SDK(string strTemperature)
        {
            try
            {
                var result = SetPrintHeadTemperature(strTemperature);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetPrintHeadTemperature_SDK,Result={0},strTemperature={1}", result, strTemperature));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Reads the voltage into the buffer and logs it at debug level, not info.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetPrintHeadVoltage_SDK(StringBuilder strVoltage)
        {
            try
            {
                var result = GetPrintHeadVoltage(strVoltage);
                LogHelper.Instance.WriteDebugLog(string.Format("Method:GetPrintHeadVoltage_SDK,Result={0},strVoltage={1}", result, strVoltage));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }


        /// <summary>
        /// The temperature read is likewise logged at debug level.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetPrintHeadTemperature_SDK(StringBuilder strTemperature)
        {
            try
            {
                var result = GetPrintHeadTemperature(strTemperature);
                LogHelper.Instance.WriteDebugLog(string.Format("Method:GetPrintHeadTemperature_SDK,Result={0},strTemperature={1}", result, strTemperature));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// dot is a float and is logged with current-culture formatting.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool RefCalculateYMotorRatio_SDK(float dot)
        {
            try
            {
                var result = RefCalculateYMotorRatio(dot);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:RefCalculateYMotorRatio_SDK,Result={0},dot={1}", result, dot));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The two formatted pieces are joined before logging, and the log line ends with the
        /// PRINT_INFO handed to the generic overload.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool PrintHeadCalibration_SDK(PRINT_INFO pInfo, int DPIFreq, int HeadFilter, int PrnFilter)
        {
            try
            {
                var result = PrintHeadCalibration(pInfo, DPIFreq, HeadFilter, PrnFilter);
                LogHelper.Instance.WriteInfoLog<PRINT_INFO>(string.Format("Method:PrintHeadCalibration_SDK,Result={0},DPIFreq={1},HeadFilter={2},", result, DPIFreq, HeadFilter)
                    + string.Format("PrnFilter={0},pInfo=", PrnFilter), pInfo);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Passes the print settings and DPIFreq straight through to the native calibration
        /// routine.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool PrintBidirectionalCalibration_SDK(PRINT_INFO pInfo, int DPIFreq)
        {
            try
            {
                var result = PrintBidirectionalCalibration(pInfo, DPIFreq);
                LogHelper.Instance.WriteInfoLog<PRINT_INFO>(string.Format("Method:PrintBidirectionalCalibration_SDK,Result={0},DPIFreq={1},pInfo=", result, DPIFreq), pInfo);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Has the same shape as the bidirectional calibration wrapper but calls a different native
        /// routine.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool PrintFeedpassCalibration_SDK(PRINT_INFO pInfo, int DPIFreq)
        {
            try
            {
                var result = PrintFeedpassCalibration(pInfo, DPIFreq);
                LogHelper.Instance.WriteInfoLog<PRINT_INFO>(string.Format("Method:PrintFeedpassCalibration_SDK,Result={0},DPIFreq={1},pInfo=", result, DPIFreq), pInfo);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// bAdd is one boolean step flag, so each call makes a single adjustment in one of two
        /// directions.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool RealtimeBidirectional_SDK(bool bAdd)
        {
            try
            {
                var result = RealtimeBidirectional(bAdd);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:RealtimeBidirectional_SDK,Result={0},bAdd={1}", result, bAdd));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Uses the same single-flag adjustment as RealtimeBidirectional_SDK, applied to the
        /// feed-pass value.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool RealtimeFeedpass_SDK(bool bAdd)
        {
            try
            {
                var result = RealtimeFeedpass(bAdd);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:RealtimeFeedpass_SDK,Result={0},bAdd={1}", result, bAdd));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Sends a PRINT_INFO and logs it after the call, like StartPrint_SDK.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool PrintState_SDK(PRINT_INFO pInfo)
        {
            try
            {
                var result = PrintState(pInfo);
                LogHelper.Instance.WriteInfoLog<PRINT_INFO>(string.Format("Method:PrintState_SDK,Result={0},pInfo=", result), pInfo);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The waveform description is read into sb, and the full text is copied into the info log.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetWaveformInfo_SDK(StringBuilder sb)
        {
            try
            {
                var result = GetWaveformInfo(sb);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetWaveformInfo_SDK,Result={0},info={1}", result, sb));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The waveform value goes to native code as text.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetPrintHeadWaveform_SDK(string strVal)
        {
            try
            {
                var result = SetPrintHeadWaveform(strVal);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetPrintHeadWaveform_SDK,Result={0},strVal={1}", result, strVal));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The native function returns void, so the only output is Out_Val. Both JSON buffers are
        /// logged as text after the call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void DownloadPrintHeadWave_SDK(int ICIndex, StringBuilder WaveJson, StringBuilder Out_Val)
        {
            try
            {
                DownloadPrintHeadWave(ICIndex, WaveJson, Out_Val);
                LogHelper.Instance.WriteInfoLog("Method:DownloadPrintHeadWave_SDK,"
                    + string.Format("ICIndex={0},WaveJson={1},Out_Val={2}", ICIndex, WaveJson, Out_Val));
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
            }
        }

        /// <summary>
        /// The wave struct is passed by ref, so the log and the caller both see the struct as
        /// native code left it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void DownloadPrintHeadWavePack_SDK(int ICIndex, ref WaveInfoEdit WaveJson, StringBuilder Out_Val)
        {
            try
            {
                DownloadPrintHeadWavePack(ICIndex, ref WaveJson, Out_Val);
                LogHelper.Instance.WriteInfoLog<WaveInfoEdit>("Method:DownloadPrintHeadWavePack_SDK,"
                + string.Format("ICIndex={0},Out_Val={1},WaveJson=",  ICIndex, Out_Val), WaveJson);
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
            }
        }

        /// <summary>
        /// All three buffers are filled, but only the first two are written to the log.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void GetAutoCleanEnableMotor_SDK(StringBuilder arrNamelist, StringBuilder arrChineseNameList, StringBuilder arrEngList)
        {
            try
            {
                GetAutoCleanEnableMotor(arrNamelist, arrChineseNameList, arrEngList);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetAutoCleanEnableMotor_SDK,arrNamelist={0},arrChineseNameList={1}", arrNamelist, arrChineseNameList));
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
            }
        }

        /// <summary>
        /// The motor name goes in as a string and the positions come back in one text buffer.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void GetAutoCleanPosition_SDK(string MotorName, StringBuilder arrPositionlist)
        {
            try
            {
                GetAutoCleanPosition(MotorName, arrPositionlist);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetAutoCleanPosition_SDK,MotorName={0},arrPositionlist={1}", MotorName, arrPositionlist));
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
            }
        }

        /// <summary>
        /// arrNamelist is a single string, so a whole list is passed in whatever text form the
        /// native side expects.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetAutoCleanPosition_SDK(string MotorName, string arrNamelist)
        {
            try
            {
                var result = SetAutoCleanPosition(MotorName, arrNamelist);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetAutoCleanPosition_SDK,Result={0},MotorName={1},arrNamelist={2}", result, MotorName, arrNamelist));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Fills the buffer with action names and returns no success flag.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void GetAutoCleanActionName_SDK(StringBuilder arrActionlist)
        {
            try
            {
                GetAutoCleanActionName(arrActionlist);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetAutoCleanActionName_SDK,arrActionlist={0}", arrActionlist));
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
            }
        }

        /// <summary>
        /// ActionName is a buffer here, not a string, so native code may write into it as well as
        /// into arrAction.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetAutoCleanAction_SDK(StringBuilder ActionName, StringBuilder arrAction)
        {
            try
            {
                var result = GetAutoCleanAction(ActionName, arrAction);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetAutoCleanAction_SDK,Result={0},ActionName={1},arrAction={2}", result, ActionName, arrAction));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Fills three parallel buffers. The two formatted pieces are joined so that all three are
        /// logged on one line.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetAutoCleanActionNameAndText_SDK(StringBuilder arrActionlist, StringBuilder arrActionText, StringBuilder arrActionTxtEng)
        {
            try
            {
                var result = GetAutoCleanActionNameAndText(arrActionlist, arrActionText, arrActionTxtEng);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetAutoCleanActionNameAndText_SDK,Result={0},", result)
                    + string.Format("arrActionlist={0},arrActionText={1},arrActionTxtEng={2}", arrActionlist, arrActionText, arrActionTxtEng));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Sends a whole action definition as one string.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetAutoCleanAction_SDK(string arrAction)
        {
            try
            {
                var result = SetAutoCleanAction(arrAction);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetAutoCleanAction_SDK,Result={0},arrAction={1}", result, arrAction));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes by name and logs the result with the name.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool DelAutoCleanAction_SDK(string ActionName)
        {
            try
            {
                var result = DelAutoCleanAction(ActionName);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:DelAutoCleanAction_SDK,Result={0},ActionName={1}", result, ActionName));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Passing a string selects the input-only overload of DoAutoCleanAction; the call is
        /// logged exactly like the buffer variant.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool DoAutoCleanAction_SDK(string ActionName)
        {
            try
            {
                var result = DoAutoCleanAction(ActionName);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:DoAutoCleanAction_SDK,Result={0},ActionName={1}", result, ActionName));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// PumpFilter goes to native code as a byte and Time as a float.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool FillInk_SDK(byte PumpFilter, float Time)
        {
            try
            {
                var result = FillInk(PumpFilter, Time);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:FillInk_SDK,Result={0},PumpFilter={1},Time={2}", result, PumpFilter, Time));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Starts a repeating fill that runs until StopCyclicFillInk_SDK is called. This layer
        /// tracks no state for it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool StartCyclicFillInk_SDK(byte param,float time,float waitTime)
        {
            try
            {
                var result = StartCyclicFillInk(param,time, waitTime);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:StartCyclicFillInk_SDK,Result={0},param={1},time={2},waittime={3}", result,param,time,waitTime));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns void, so the stop can only be confirmed through other state queries.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void StopCyclicFillInk_SDK()
        {
            try
            {
                StopCyclicFillInk();
                LogHelper.Instance.WriteInfoLog("Method:StopCyclicFillInk_SDK");
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
            }
        }

        /// <summary>
        /// The file path, board type and board index are forwarded and logged. Nothing on the
        /// managed side checks that the file exists.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetBoardUpgrade_SDK(string filePath, int boardType, int boardIndex)
        {
            try
            {
                var result = SetBoardUpgrade(filePath, boardType, boardIndex);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetBoardUpgrade_SDK,Result={0},", result)
                    + string.Format("filePath={0},boardType={1},boardIndex={2}", filePath, boardType, boardIndex));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Takes only a file path, unlike SetBoardUpgrade_SDK, which also takes a board type and
        /// index.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool UpdaterMainBoard_SDK(string filePath)
        {
            try
            {
                var result = UpdaterMainBoard(filePath);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:UpdaterMainBoard_SDK,Result={0},filePath={1}", result, filePath));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Forwards the delegate with no try block and no log entry, so any exception reaches the
        /// caller.
        /// </summary>
        public void SetCallBackUpDataProject_SDK(UpdataProjectDelegate UpdataCallBack)
        {
            SetCallBackUpDataProject(UpdataCallBack);
        }

        /// <summary>
        /// The count is written through ref into the caller's variable, and the logged value is the
        /// one after the call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetUVLampNumber_SDK(ref int Number)
        {
            try
            {
                var result = GetUVLampNumber(ref Number);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetUVLampNumber_SDK,Result={0},Number={1}", result, Number));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Index chooses the lamp, and the native side fills pInfo for that lamp.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetUVLampInfo_SDK(int Index, ref UVLAMPINFO pInfo)
        {
            try
            {
                var result = GetUVLampInfo(Index, ref pInfo);
                LogHelper.Instance.WriteInfoLog<UVLAMPINFO>(string.Format("Method:GetUVLampInfo_SDK,Result={0},Index={1},pInfo=", result, Index), pInfo);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Passed by ref even though this call sets values, so the log shows pInfo as it stands
        /// after native code has seen it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetUVLampInfo_SDK(int Index, ref UVLAMPINFO pInfo)
        {
            try
            {
                var result = SetUVLampInfo(Index, ref pInfo);
                LogHelper.Instance.WriteInfoLog<UVLAMPINFO>(string.Format("Method:SetUVLampInfo_SDK,Result={0},Index={1},pInfo=", result, Index), pInfo);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Switches a lamp chosen by index. bSwitchOn is marshaled as a 4-byte BOOL.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetUVLampSwitch_SDK(int Index, bool bSwitchOn)
        {
            try
            {
                var result = SetUVLampSwitch(Index, bSwitchOn);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetUVLampSwitch_SDK,Result={0},Index={1},bSwitchOn={2}", result, Index, bSwitchOn));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Execute is forwarded as a flag. The measured values are read afterward with
        /// GetHorMeasureWidth_SDK.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetHorAutoMeasureWidth_SDK(bool Execute)
        {
            try
            {
                var result = SetHorAutoMeasureWidth(Execute);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetHorAutoMeasureWidth_SDK,Result={0},Execute={1}", result, Execute));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// This is the vertical counterpart, and its results are read with GetVerMeasureWidth_SDK.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetVerAutoMeasureWidth_SDK(bool Execute)
        {
            try
            {
                var result = SetVerAutoMeasureWidth(Execute);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetVerAutoMeasureWidth_SDK,Result={0},Execute={1}", result, Execute));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Takes a second flag, isXYMove, and its result is read with GetZMeasureHeight_SDK.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetZAutoMeasureHeight_SDK(bool Execute, bool isXYMove)
        {
            try
            {
                var result = SetZAutoMeasureHeight(Execute, isXYMove);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetZAutoMeasureHeight_SDK,Result={0},Execute={1},isXYMove={2}", result, Execute, isXYMove));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// All three doubles are forwarded by ref and logged after the call, so the log holds the
        /// values native code returned.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetHorMeasureWidth_SDK(ref double startPos, ref double endPos, ref double width)
        {
            try
            {
                var result = GetHorMeasureWidth(ref startPos, ref endPos, ref width);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetHorMeasureWidth_SDK,Result={0},startPos={1},endPos={2},width={3}", result, startPos, endPos, width));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Uses the same three-value ref pattern as the horizontal read.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetVerMeasureWidth_SDK(ref double startPos, ref double endPos, ref double width)
        {
            try
            {
                var result = GetVerMeasureWidth(ref startPos, ref endPos, ref width);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetVerMeasureWidth_SDK,Result={0},startPos={1},endPos={2},width={3}", result, startPos, endPos, width));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns one height through ref.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetZMeasureHeight_SDK(ref double height)
        {
            try
            {
                var result = GetZMeasureHeight(ref height);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetZMeasureHeight_SDK,Result={0},height={1}", result, height));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The path buffer, the DPI flag and the filled PRN_INFO are all logged, with the struct
        /// going to the generic overload.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool CheckPrnInfo_SDK(StringBuilder strPath, bool bDirectXDPI, ref PRN_INFO pOut)
        {
            try
            {
                var result = CheckPrnInfo(strPath, bDirectXDPI, ref pOut);
                LogHelper.Instance.WriteInfoLog<PRN_INFO>(string.Format("Method:CheckPrnInfo_SDK,Result={0},strPath={1},bDirectXDPI={2},pOut=",
                    result, strPath, bDirectXDPI), pOut);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Takes no arguments and logs only the result.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool ClearErrState_SDK()
        {
            try
            {
                var result = ClearErrState();
                LogHelper.Instance.WriteInfoLog(string.Format("Method:ClearErrState_SDK,Result={0}", result));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Writes no info entry on success, so position polling leaves nothing in the log unless an
        /// exception occurs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetMovePositionInfo_SDK(ref MOVE_INFO pInfo)
        {
            try
            {
                var result = GetMovePositionInfo(ref pInfo);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns an int index, so the value used for a caught exception is a number, not false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public int GetPassIndex_SDK()
        {
            try
            {
                var result = GetPassIndex();
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetPassIndex_SDK,Result={0}", result));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                // 0 is also a possible real pass index, so a caller cannot tell an exception from
                // index 0 by this value.
                return 0;
            }
        }

        /// <summary>
        /// Unlike GetPassIndex_SDK, this one reports success as a bool and returns the index
        /// through ref.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetUploadFinishedPassIndex_SDK(ref int passIndex)
        {
            try
            {
                var result = GetUploadFinishedPassIndex(ref passIndex);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetUploadFinishedPassIndex_SDK,Result={0},passIndex={1}", result, passIndex));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// A thin forwarder with no try block and no logging, so exceptions reach the caller.
        /// </summary>
        public void SetCallbackStateChange_SDK(StatusInfoCallBack callback)
        {
            SetCallbackStateChange(callback);
        }

        /// <summary>
        /// Forwards the progress delegate in the same unguarded way.
        /// </summary>
        public void SetPrintProgressCallBack_SDK(PrintProcessDelegate callBack)
        {
            SetPrintProgressCallBack(callBack);
        }

        /// <summary>
        /// The link speed comes back through ref and is logged as a bare number.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetLinkSpeed_SDK(ref int LinkSpeed)
        {
            try
            {
                var result = GetLinkSpeed(ref LinkSpeed);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetLinkSpeed_SDK,Result={0},LinkSpeed={1}", result, LinkSpeed));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The version struct is filled through ref and handed to the generic log overload.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetHardWareVersionInfo_SDK(ref HardWareVersionInfo hardwareVersion)
        {
            try
            {
                var result = GetHardWareVersionInfo(ref hardwareVersion);
                LogHelper.Instance.WriteInfoLog<HardWareVersionInfo>(string.Format("Method:GetHardWareVersionInfo_SDK,Result={0},hardwareVersion=", result), hardwareVersion);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The ref modifier would let a caller see a replaced builder, but the body never assigns
        /// one, so the caller's own builder is the one the native side fills.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool IsVersionValid_SDK(ref StringBuilder ErrMessage)
        {
            try
            {
                // The log shows the message the board wrote into the builder.
                var result = IsVersionValid(ErrMessage);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:IsVersionValid_SDK,Result={0},ErrMessage={1}", result, ErrMessage));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Registers the yield callback without a try block and without logging.
        /// </summary>
        public void SetPrintYiledCallBack_SDK(PrintPredictedValueCallBack callBack)
        {
            SetPrintYiledCallBack(callBack);
        }

        /// <summary>
        /// Registers the meter callback in the same unguarded way.
        /// </summary>
        public void SetPrintRealMeterCallback_SDK(PrintRealMeterCallBack callBack)
        {
            SetPrintRealMeterCallback(callBack);
        }

        /// <summary>
        /// The path is a StringBuilder, so it is marshaled as an in/out buffer and native code
        /// could write back into it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SaveConfigToFile_SDK(StringBuilder Path)
        {
            try
            {
                var result = SaveConfigToFile(Path);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SaveConfigToFile_SDK,Result={0},Path={1}", result, Path));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }
        /// <summary>
        /// Uses the same buffer-style path as SaveConfigToFile_SDK and logs that path after the
        /// call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool LoadConfigFromFile_SDK(StringBuilder Path)
        {
            try
            {
                var result = LoadConfigFromFile(Path);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:LoadConfigFromFile_SDK,Result={0},Path={1}", result, Path));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Only the result is logged. The value passed in strVal is not written to the log.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetEncryptionCDKey_SDK(string strVal)
        {
            try
            {
                var result=SetEncryptionCDKey(strVal);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetEncryptionCDKey_SDK,Result={0}", result));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The encryption details are filled through ref and handed to the generic log overload.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetEncryptionInfo_SDK(ref BOARD_ENCRYPTION stVal)
        {
            try
            {
                var result = GetEncryptionInfo(ref stVal);
                LogHelper.Instance.WriteInfoLog<BOARD_ENCRYPTION>(string.Format("Method:GetEncryptionInfo_SDK,Result={0},strVal=", result), stVal);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The name list comes back in a ref struct, and the logger receives it after the call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetLogFileAllNamesFromArm_SDK(ref LogFileAllNames logNames)
        {
            try
            {
                var result = GetLogFileAllNamesFromArm(ref logNames);
                LogHelper.Instance.WriteInfoLog<LogFileAllNames>(string.Format("Method:GetLogFileAllNamesFromArm_SDK,Result={0},logNames=", result), logNames);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Both paths are plain input strings, logged alongside the result.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetLogToFile_SDK(string logFileName, string desFilePath)
        {
            try
            {
                var result = GetLogToFile(logFileName, desFilePath);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetLogToFile_SDK,Result={0},logFileName={1},desFilePath={2}", result, logFileName, desFilePath));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Reads the current solution name into the buffer.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetUseSolution_SDK(StringBuilder solutionName)
        {
            try
            {
                var result = GetUseSolution(solutionName);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetUseSolution_SDK,Result={0},solutionName={1}", result, solutionName));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// All solution names are written into one buffer, whose text format is set by native code.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool GetSolutionNames_SDK(StringBuilder solutionNames)
        {
            try
            {
                var result = GetSolutionNames(solutionNames);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetSolutionNames_SDK,Result={0},solutionNames={1}", result, solutionNames));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Selects a solution by name; what counts as a valid name is decided by native code.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetUseSolution_SDK(string solutionName)
        {
            try
            {
                var result = SetUseSolution(solutionName);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetUseSolution_SDK,Result={0},solutionName={1}", result, solutionName));
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                return false;
            }
        }

        /// <summary>
        /// The native setter returns void, so this wrapper cannot report whether the speed was
        /// applied.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void SetCleanAxisSpeed_SDK(string MotorName, float Speed)
        {
            try
            {
                SetCleanAxisSpeed(MotorName, Speed);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetCleanAxisSpeed_SDK,MotorName={0},Speed={1}", MotorName, Speed));
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
            }
        }

        /// <summary>
        /// The speed comes back through ref with no success flag. If the call fails, Speed keeps
        /// whatever value the caller passed in.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void GetCleanAxisSpeed_SDK(string MotorName, ref float Speed)
        {
            try
            {
                GetCleanAxisSpeed(MotorName, ref Speed);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetCleanAxisSpeed_SDK,MotorName={0},Speed={1}", MotorName, Speed));
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
            }
        }
        /// <summary>
        /// A successful call passes the native mode straight back.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public int GetRunMode_SDK()
        {
            try
            {
                int RunMode = GetRunMode();
                LogHelper.Instance.WriteInfoLog(string.Format("Method:GetRunMode_SDK,Result={0}", RunMode));
                return RunMode;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
                // 1 is returned when an exception is caught. A genuine mode of 1 looks the same to
                // the caller.
                return 1;
            }
        }

        /// <summary>
        /// Returns void, so a caller can check the new mode only by calling GetRunMode_SDK
        /// afterward.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void SetRunMode_SDK(int mode)
        {
            try
            {
                SetRunMode(mode);
                LogHelper.Instance.WriteInfoLog(string.Format("Method:SetRunMode_SDK,mode={0}", mode));
            }
            catch (Exception ex)
            {
                LogHelper.Instance.WriteErrorLog("SDK异常", ex);
            }
        }
        #endregion
    }
}
