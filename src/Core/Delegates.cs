/*
 * Declares the delegate types behind the IGlobalDelegate events; the two generic ones are used
 * there with bool and with List<string>.
 */
namespace ObriRa.Core
{
    // Handlers of the IGlobalDelegate events, each with the arguments its relay passes.
    public delegate void PrintInfoDelegate(ref PRINT_INFO info, bool isSpotColorEdited);
    public delegate void PrintCalibrationDelegate(ref PRINT_INFO info);
    public delegate void SwitchTemperatureViewDelegate();
    public delegate void SwitchWorkingViewDelegate();
    public delegate void PrintComplitedDelegate();
    /// <summary>
    /// Arguments come in the order old value, then new value.
    /// </summary>
    public delegate void AttributeChangeDelegate<T>(T old, T newAttr);
    public delegate void SwitchAdvanceViewDelegate();
    public delegate void SpeedSwitchDelegate();
    public delegate void ConnectedDelegate();
    public delegate void NozzleInfoUpdataDelegate<T>(T infos);
    public delegate void AddNetPrintTaskDelegate(string filePath);
    public delegate void NetPrintTaskComplitedDelegate(bool isDeleteCache);
    public delegate void PrintStartDelegate();
    public delegate void ArmProfileDelegate();
    public delegate void RealDirectionValueUpdata(int value);
    public delegate void RealFeedPassValueUpdata(float value);
    public delegate void ErrorOccurredDelegate(string dateStr, string errCode);
    public delegate void DownloadParamFromFileDelegate();
    public delegate void UpgradeProfileDelegate();
    /// <summary>
    /// The array is a reference type, so handlers receive the caller's array itself, not a copy of
    /// it.
    /// </summary>
    public delegate void UpgradeChannelColorDelegate(int[] colorArr);
    public delegate void MoveToAboutLogViewDelegate();
    public delegate void MoveToNozzleCleanPageDelegate();
    public delegate void SwitchTempAlarmDelegate(bool isAlarm);
    public delegate void PrintSelectedPrnDelegate();
    public delegate void PrintHeadWavePackUpdate();
    public delegate void MoveToSettingPageDelegate();
    public delegate void StopPrintTaskDelegate();
    public delegate void SetCDKeyFinishedDelegate();
    public delegate void StartPrintRipingPrnDelegate();
    public delegate void PrnRipFinishedDelegate();
    public delegate void ZAxisMoveFinishedDelegate(string errCode);
    /// <summary>
    /// The same ref rule applies as for PrintInfoDelegate, but without the flag.
    /// </summary>
    public delegate void GetSpotColorParamsDelegate(ref PRINT_INFO info);
    public delegate void StartCountPrtTimeDelegate();
    public delegate void FinishCountPrtTimeDelegate();
}
