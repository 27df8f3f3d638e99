/*
 * Declares the calls to the print board: connection, profiles and saved configurations, motors and
 * axes, printing and calibration, print heads, cleaning, ink, UV lamps, measuring, upgrades, logs
 * and run mode. Results reach the caller in three ways. They come back as a bool or int return,
 * through a StringBuilder or ref argument the callee writes, or through a callback registered with
 * a Set…CallBack method.
 */
using System;
using System.Text;

namespace ObriRa.Core
{
    /// <summary>
    /// The board calls that SDKService wraps; each returns the board's answer and logs it.
    /// </summary>
    public interface ISDK
    {
        /// <summary>
        /// Program passes the first command-line argument here and keeps the result in IsConnect.
        /// </summary>
        bool ConnectBoard_SDK(string ArmIP);
        void DisconnectBoard_SDK();
        /// <summary>
        /// The method is void, so the state text in sb is the only result; Program passes a
        /// StringBuilder created with capacity 1024.
        /// </summary>
        void GetStateInfo_SDK(StringBuilder sb);
        bool SetProfile_SDK(string Key, string Val);
        void GetProfile_SDK(string Key, StringBuilder Val);
        bool SaveAllConfig_SDK(string fileName);
        bool SaveAllConfigDefault_SDK();
        bool DeleteConfig_SDK(string Name);
        bool DeleteALLConfig_SDK();
        bool ResetAllConfig_SDK(string fileName);
        bool GetLastConfigName_SDK(StringBuilder fileName);
        bool GetAllConfigName_SDK(StringBuilder fileName);
        bool ConsoleMoveMotor_SDK(string Type, bool Dirction);
        bool ConsoleStopMotor_SDK(string Type);
        bool TestMotorRatio_SDK(string Type, bool Manually);
        bool CalculateMotorRatio_SDK(string Type, float Expect, float Actual);
        bool PrinterReset_SDK();
        bool PrinterResetToZero_SDK(string Type);
        /// <summary>
        /// The default nPositionType of 1 is taken from this declaration for any call made through
        /// ISDK, whatever default an implementation declares.
        /// </summary>
        bool SetAxisMoveToPos_SDK(string AxisName, int nAxisId, double dPos, int nPositionType = 1);
        bool GetSprayPositionInfo_SDK(ref SPrayPositionInfo positionInof);
        bool StartPrint_SDK(PRINT_INFO pInfo);
        bool StopPrint_SDK();
        bool PausePrint_SDK();
        bool ResumePrint_SDK();
        bool StartPrintBlockFile_SDK(PRINT_INFO pInfo);
        bool SendBlockFile_SDK(StringBuilder pData, int nSize);
        bool SendBlockPack_SDK(IntPtr frame);
        int GetPrintError_SDK();
        bool GetPrintheadModuleInfo_SDK(StringBuilder Info);
        /// <summary>
        /// Overloaded with DoAutoCleanAction_SDK(string): a string argument binds to that overload,
        /// and a StringBuilder binds to this one.
        /// </summary>
        bool DoAutoCleanAction_SDK(StringBuilder ActionName);
        bool SetPrintHeadVoltage_SDK(string strVoltage);
        bool SetPrintHeadTemperature_SDK(string strTemperature);
        bool GetPrintHeadVoltage_SDK(StringBuilder strVoltage);
        bool GetPrintHeadTemperature_SDK(StringBuilder strTemperature);
        bool RefCalculateYMotorRatio_SDK(float dot);
        bool PrintHeadCalibration_SDK(PRINT_INFO pInfo, int DPIFreq, int HeadFilter, int PrnFilter);
        bool PrintBidirectionalCalibration_SDK(PRINT_INFO pInfo, int DPIFreq);
        bool PrintFeedpassCalibration_SDK(PRINT_INFO pInfo, int DPIFreq);
        bool RealtimeBidirectional_SDK(bool bAdd);
        bool RealtimeFeedpass_SDK(bool bAdd);
        bool PrintState_SDK(PRINT_INFO pInfo);
        bool GetWaveformInfo_SDK(StringBuilder sb);
        bool SetPrintHeadWaveform_SDK(string strVal);
        /// <summary>
        /// This method takes the wave as a StringBuilder, and the next one takes it as a ref
        /// WaveInfoEdit. Both are void, so any answer comes back only through Out_Val.
        /// </summary>
        void DownloadPrintHeadWave_SDK(int ICIndex, StringBuilder WaveJson, StringBuilder Out_Val);
        void DownloadPrintHeadWavePack_SDK(int ICIndex, ref WaveInfoEdit WaveJson, StringBuilder Out_Val);
        void GetAutoCleanEnableMotor_SDK(StringBuilder arrNamelist, StringBuilder arrChineseNameList, StringBuilder arrEngList);
        void GetAutoCleanPosition_SDK(string MotorName, StringBuilder arrPositionlist);
        bool SetAutoCleanPosition_SDK(string MotorName, string arrNamelist);
        void GetAutoCleanActionName_SDK(StringBuilder arrActionlist);
        bool GetAutoCleanAction_SDK(StringBuilder ActionName, StringBuilder arrAction);
        bool GetAutoCleanActionNameAndText_SDK(StringBuilder arrActionlist, StringBuilder arrActionText, StringBuilder arrActionTxtEng);
        bool SetAutoCleanAction_SDK(string arrAction);
        bool DelAutoCleanAction_SDK(string ActionName);
        bool DoAutoCleanAction_SDK(string ActionName);
        bool FillInk_SDK(byte PumpFilter, float Time);
        bool StartCyclicFillInk_SDK(byte param, float time, float waitTime);
        void StopCyclicFillInk_SDK();
        bool SetBoardUpgrade_SDK(string filePath, int boardType, int boardIndex);
        bool UpdaterMainBoard_SDK(string filePath);
        /// <summary>
        /// The callback delegate types are declared Cdecl for calls coming from the board library.
        /// </summary>
        void SetCallBackUpDataProject_SDK(UpdataProjectDelegate UpdataCallBack);
        bool GetUVLampNumber_SDK(ref int Number);
        bool GetUVLampInfo_SDK(int Index, ref UVLAMPINFO pInfo);
        bool SetUVLampInfo_SDK(int Index, ref UVLAMPINFO pInfo);
        bool SetUVLampSwitch_SDK(int Index, bool bSwitchOn);
        bool SetHorAutoMeasureWidth_SDK(bool Execute);
        bool SetVerAutoMeasureWidth_SDK(bool Execute);
        bool SetZAutoMeasureHeight_SDK(bool Execute, bool isXYMove);
        /// <summary>
        /// All three values come back through ref arguments, and the bool is the only other result.
        /// </summary>
        bool GetHorMeasureWidth_SDK(ref double startPos, ref double endPos, ref double width);
        bool GetVerMeasureWidth_SDK(ref double startPos, ref double endPos, ref double width);
        bool GetZMeasureHeight_SDK(ref double height);
        /// <summary>
        /// The path goes in as a StringBuilder, and the result struct comes back in pOut by ref.
        /// </summary>
        bool CheckPrnInfo_SDK(StringBuilder strPath, bool bDirectXDPI, ref PRN_INFO pOut);
        bool ClearErrState_SDK();
        bool GetMovePositionInfo_SDK(ref MOVE_INFO pInfo);
        int GetPassIndex_SDK();
        bool GetUploadFinishedPassIndex_SDK(ref int passIndex);
        /// <summary>
        /// These Set methods register callbacks, so the board's later reports arrive on the
        /// delegates rather than as return values.
        /// </summary>
        void SetCallbackStateChange_SDK(StatusInfoCallBack callback);
        void SetPrintProgressCallBack_SDK(PrintProcessDelegate callBack);
        bool GetLinkSpeed_SDK(ref int LinkSpeed);
        bool GetHardWareVersionInfo_SDK(ref HardWareVersionInfo hardwareVersion);
        /// <summary>
        /// ref on a StringBuilder lets the callee replace the instance, so read the caller's
        /// variable after the call, not an earlier copy of it.
        /// </summary>
        bool IsVersionValid_SDK(ref StringBuilder ErrMessage);
        void SetPrintYiledCallBack_SDK(PrintPredictedValueCallBack callBack);
        void SetPrintRealMeterCallback_SDK(PrintRealMeterCallBack callBack);
        bool SaveConfigToFile_SDK(StringBuilder Path);
        bool LoadConfigFromFile_SDK(StringBuilder Path);
        bool SetEncryptionCDKey_SDK(string strVal);
        bool GetEncryptionInfo_SDK(ref BOARD_ENCRYPTION stVal);
        bool GetLogFileAllNamesFromArm_SDK(ref LogFileAllNames logNames);
        bool GetLogToFile_SDK(string logFileName, string desFilePath);
        bool GetUseSolution_SDK(StringBuilder solutionName);
        bool GetSolutionNames_SDK(StringBuilder solutionNames);
        bool SetUseSolution_SDK(string solutionName);
        void SetCleanAxisSpeed_SDK(string MotorName, float Speed);
        /// <summary>
        /// Unlike the getters above, the speed comes back through a ref float and the method
        /// returns nothing.
        /// </summary>
        void GetCleanAxisSpeed_SDK(string MotorName, ref float Speed);
        /// <summary>
        /// The run mode is a plain int in both directions.
        /// </summary>
        int GetRunMode_SDK();
        void SetRunMode_SDK(int mode);
    }
}
