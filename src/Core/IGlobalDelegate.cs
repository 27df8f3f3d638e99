/*
 * Pairs each of the 36 events with one of the 36 methods whose argument list matches its delegate,
 * so one module calls a method and the modules subscribed to the event run. The tests show that
 * handlers run during the call and in subscription order. They also show that a call with no
 * subscribers returns without error.
 */
using System.Collections.Generic;

namespace ObriRa.Core
{
    /// <summary>
    /// Relays between modules: each method raises its matching event.
    /// </summary>
    public interface IGlobalDelegate
    {
        /// <summary>
        /// Handlers get the caller's PRINT_INFO by reference and may fill it; the tests check that
        /// the bool arrives as the caller passed it.
        /// </summary>
        event PrintInfoDelegate PrintInfoEventHandle;
        event PrintCalibrationDelegate PrintCalibrationEventHandle;
        event SwitchTemperatureViewDelegate SwitchTemperatureViewHandle;
        event SwitchWorkingViewDelegate SwitchWorkingViewHandle;
        event PrintComplitedDelegate PrintComplited;
        event AttributeChangeDelegate<bool> PrintStatusChange;
        event AttributeChangeDelegate<bool> PasuseStatusChange;
        event SwitchAdvanceViewDelegate SwitchAdvanceViewHandle;
        event SpeedSwitchDelegate SpeedSwitchChange;
        /// <summary>
        /// This is the only event typed with System.Action rather than a delegate declared in this
        /// project.
        /// </summary>
        event System.Action ApplicationCloseEvent;
        event ConnectedDelegate ConnectCallBackEvent;
        event NozzleInfoUpdataDelegate<List<string>> NozzleInfoUpdataEvent;
        event AddNetPrintTaskDelegate AddNetPrintTaskEvent;
        event NetPrintTaskComplitedDelegate AddNetPrintTaskComplitedEvent;
        event PrintStartDelegate PrintStartEvent;
        event ArmProfileDelegate ArmProfileUpdataEvent;
        event RealDirectionValueUpdata RealDirectionValueUpdataEvent;
        event RealFeedPassValueUpdata RealFeedPassValueUpdataEvent;
        event ErrorOccurredDelegate ErrorOccurredEvent;
        event DownloadParamFromFileDelegate DownloadParamFromFileEvent;
        event UpgradeProfileDelegate UpgradeProfileEvent;
        event UpgradeChannelColorDelegate UpgradeChannelColorEvent;
        event MoveToAboutLogViewDelegate MoveToAboutLogViewEvent;
        event MoveToNozzleCleanPageDelegate MoveToNozzleCleanPageEvent;
        event SwitchTempAlarmDelegate SwitchTempAlarmEvent;
        event PrintSelectedPrnDelegate PrintSelectedPrnEvent;
        event PrintHeadWavePackUpdate PrintHeadWavePackUpdateEvent;
        event MoveToSettingPageDelegate MoveToSettingPageEvent;
        event StopPrintTaskDelegate StopPrintTaskEvent;
        event SetCDKeyFinishedDelegate SetCDKeyFinishedEvent;
        event StartPrintRipingPrnDelegate StartPrintRipingPrnEvent;
        event PrnRipFinishedDelegate PrnRipFinishedEvent;
        event ZAxisMoveFinishedDelegate ZAxisMoveFinishedEvent;
        event GetSpotColorParamsDelegate GetSpotColorParamsEvent;
        event StartCountPrtTimeDelegate StartCountPrtTimeEvent;
        event FinishCountPrtTimeDelegate FinishCountPrtTimeEvent;

        /// <summary>
        /// info is passed by ref, so values the handlers write land in the caller's variable.
        /// </summary>
        void GetPrintInfo(ref PRINT_INFO info, bool isSpotColorEdited);
        void GetPrintCalibration(ref PRINT_INFO info);
        void SwitchTemperatureView();
        void SwitchWorkingView();
        void PrintComplitedFunc();
        /// <summary>
        /// Arguments are old value then new value; the tests see "True&gt;False" for
        /// PrintStatusChangeFunc(true, false).
        /// </summary>
        void PrintStatusChangeFunc(bool old, bool newAttr);
        void PauseStatusChangeFunc(bool old, bool newAttr);
        void SwitchAdvanceView();
        void SpeedSwitchChangeFunc();
        void ApplicationClose();
        void ConnectCallBack();
        void NozzleInfoUpdata(List<string> nozzleInfos);
        void AddNetPrintTask(string filePath);
        void AddNetPrintTashComplited(bool isDeleteCache);
        void PrintStartFunc();
        void ArmProfileUpdataFunc();
        void RealDirectionValueUpdataFunc(int value);
        void RealFeedPassValueUpdataFunc(float value);
        /// <summary>
        /// The date text comes first, then the code, as the tests check.
        /// </summary>
        void ErrorOccurredFunc(string dateStr, string errCode);
        void DownloadParamFromFileFunc();
        void UpgradeProfileFunc();
        void UpgradeChannelColorFunc(int[] colorArr);
        void MoveToAboutLogViewFunc();
        void MoveToNozzleCleanPageFunc();
        void SwitchTempAlarmFunc(bool isAlarm);
        void PrintSelectedPrnFunc();
        void PrintHeadWavePackUpdateFunc();
        void MoveToSettingPageFunc();
        void StopPrintTaskFunc();
        void SetCDKeyFinishedFunc();
        void StartPrintRipingPrnFunc();
        void PrnRipFinishedFunc();
        /// <summary>
        /// The error code is passed as text, and the tests check that it arrives unchanged.
        /// </summary>
        void ZAxisMoveFinishedFunc(string errCode);
        /// <summary>
        /// Works like GetPrintInfo, but without the flag.
        /// </summary>
        void GetSpotColorParamsFunc(ref PRINT_INFO info);
        void StartCountPrtTimeFunc();
        void FinishCountPrtTimeFunc();
    }
}
