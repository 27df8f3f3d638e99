/*
 * Acts as a central hub of application-wide events: components subscribe to the public events, and
 * any caller raises one through the matching method, which runs every subscriber synchronously on
 * the calling thread and does nothing when none are subscribed. The class keeps no state beyond
 * the subscriber lists. GlobalStatusService raises PrintStatusChange, PasuseStatusChange and
 * SpeedSwitchChange from its property setters and from its config load.
 */
using System;
using System.Collections.Generic;
using ObriRa.Core;
using ObriRa.Common;
using System.ComponentModel.Composition;

namespace ObriRa.Service
{
    [Export(typeof(IGlobalDelegate))]
    public class GlobalDelegateService : IGlobalDelegate
    {
        /// <summary>
        /// Raised by GetPrintInfo with PRINT_INFO passed by reference, so subscribers fill in or
        /// change the caller's print settings.
        /// </summary>
        public event PrintInfoDelegate PrintInfoEventHandle;

        public event PrintCalibrationDelegate PrintCalibrationEventHandle;

        public event SwitchTemperatureViewDelegate SwitchTemperatureViewHandle;

        public event SwitchWorkingViewDelegate SwitchWorkingViewHandle;

        public event PrintComplitedDelegate PrintComplited;

        /// <summary>
        /// Raised from GlobalStatusService only when IsPrinting goes from true to false, so the
        /// arguments arrive as (true, false).
        /// </summary>
        public event AttributeChangeDelegate<bool> PrintStatusChange;

        /// <summary>
        /// Raised on every change of IsPause, before the new value is stored, with the old and new
        /// values.
        /// </summary>
        public event AttributeChangeDelegate<bool> PasuseStatusChange;

        public event SwitchAdvanceViewDelegate SwitchAdvanceViewHandle;

        public event SpeedSwitchDelegate SpeedSwitchChange;

        /// <summary>
        /// Uses the plain System.Action type rather than a named delegate, so any parameterless
        /// method can subscribe.
        /// </summary>
        public event System.Action ApplicationCloseEvent;

        public event ConnectedDelegate ConnectCallBackEvent;

        /// <summary>
        /// Subscribers receive the same list object the caller passed, so changes either side makes
        /// later are visible to the other.
        /// </summary>
        public event NozzleInfoUpdataDelegate<List<string>> NozzleInfoUpdataEvent;

        public event AddNetPrintTaskDelegate AddNetPrintTaskEvent;

        public event NetPrintTaskComplitedDelegate AddNetPrintTaskComplitedEvent;

        public event PrintStartDelegate PrintStartEvent;

        public event ArmProfileDelegate ArmProfileUpdataEvent;

        public event RealDirectionValueUpdata RealDirectionValueUpdataEvent;

        public event RealFeedPassValueUpdata RealFeedPassValueUpdataEvent;

        public event ErrorOccurredDelegate ErrorOccurredEvent;

        public event DownloadParamFromFileDelegate DownloadParamFromFileEvent;

        public event UpgradeProfileDelegate UpgradeProfileEvent;

        public event UpgradeChannelColorDelegate UpgradeChannelColorEvent;

        public event MoveToAboutLogViewDelegate MoveToAboutLogViewEvent;

        public event MoveToNozzleCleanPageDelegate MoveToNozzleCleanPageEvent;

        public event SwitchTempAlarmDelegate SwitchTempAlarmEvent;

        public event PrintSelectedPrnDelegate PrintSelectedPrnEvent;

        public event PrintHeadWavePackUpdate PrintHeadWavePackUpdateEvent;

        public event MoveToSettingPageDelegate MoveToSettingPageEvent;

        public event StopPrintTaskDelegate StopPrintTaskEvent;

        public event SetCDKeyFinishedDelegate SetCDKeyFinishedEvent;

        public event StartPrintRipingPrnDelegate StartPrintRipingPrnEvent;

        public event PrnRipFinishedDelegate PrnRipFinishedEvent;

        public event ZAxisMoveFinishedDelegate ZAxisMoveFinishedEvent;

        /// <summary>
        /// 获取专色相关参数
        /// </summary>
        public event GetSpotColorParamsDelegate GetSpotColorParamsEvent;
        /// <summary>
        /// 开始计时事件
        /// </summary>
        public event StartCountPrtTimeDelegate StartCountPrtTimeEvent;
        /// <summary>
        /// 结束计时事件
        /// </summary>
        public event FinishCountPrtTimeDelegate FinishCountPrtTimeEvent;

        /// <summary>
        /// With several subscribers each one gets the same ref, so later handlers see what earlier
        /// ones wrote and the caller gets the combined result; with none, info comes back
        /// unchanged.
        /// </summary>
        public void GetPrintInfo(ref PRINT_INFO info,bool isSpotColorEdited)
        {
            if (PrintInfoEventHandle != null)
            {
                PrintInfoEventHandle(ref info,isSpotColorEdited);
            }
        }

        /// <summary>
        /// Same ref behavior as GetPrintInfo, without the spot color flag.
        /// </summary>
        public void GetPrintCalibration(ref PRINT_INFO info)
        {
            if (PrintCalibrationEventHandle != null)
            {
                PrintCalibrationEventHandle(ref info);
            }
        }

        public void SwitchTemperatureView()
        {
            if (SwitchTemperatureViewHandle != null)
            {
                SwitchTemperatureViewHandle();
            }
        }

        public void SwitchWorkingView()
        {
            if (SwitchWorkingViewHandle != null)
            {
                SwitchWorkingViewHandle();
            }
        }

        public void PrintComplitedFunc()
        {
            if (PrintComplited != null)
            {
                PrintComplited();
            }
        }

        /// <summary>
        /// Called by the IsPrinting setter before it stores the new value; from that setter only
        /// the stop transition reaches here.
        /// </summary>
        public void PrintStatusChangeFunc(bool old,bool newAttr)
        {
            if (PrintStatusChange != null)
            {
                PrintStatusChange(old, newAttr);
            }
        }

        /// <summary>
        /// Called by the IsPause setter before the field changes, so a handler that reads IsPause
        /// still gets the old value.
        /// </summary>
        public void PauseStatusChangeFunc(bool old, bool newAttr)
        {
            if (PasuseStatusChange != null)
            {
                PasuseStatusChange(old, newAttr);
            }
        }

        public void SwitchAdvanceView()
        {
            if (SwitchAdvanceViewHandle != null)
            {
                SwitchAdvanceViewHandle();
            }
        }

        /// <summary>
        /// Raised from the PrintSpeedSelect setter only when the value changes, and once
        /// unconditionally after LoadConfigs.
        /// </summary>
        public void SpeedSwitchChangeFunc()
        {
            if (SpeedSwitchChange != null)
            {
                SpeedSwitchChange();
            }
        }

        public void ApplicationClose()
        {
            if (ApplicationCloseEvent != null)
            {
                ApplicationCloseEvent();
            }
        }

        public void ConnectCallBack()
        {
            if (ConnectCallBackEvent != null)
            {
                ConnectCallBackEvent();
            }
        }

        /// <summary>
        /// Forwards the caller's list object itself rather than a copy.
        /// </summary>
        public void NozzleInfoUpdata(List<string> nozzleInfos)
        {
            if (NozzleInfoUpdataEvent != null)
            {
                NozzleInfoUpdataEvent(nozzleInfos);
            }
        }


        /// <summary>
        /// The path is relayed unchanged; any check of it is up to the subscribers.
        /// </summary>
        public void AddNetPrintTask(string filePath)
        {
            if (AddNetPrintTaskEvent != null)
            {
                AddNetPrintTaskEvent(filePath);
            }
        }

        /// <summary>
        /// Only relays the flag; what happens to the cache is decided by the subscribers.
        /// </summary>
        public void AddNetPrintTashComplited(bool isDeleteCache)
        {
            if (AddNetPrintTaskComplitedEvent != null)
            {
                AddNetPrintTaskComplitedEvent(isDeleteCache);
            }
        }

        public void PrintStartFunc()
        {
            if (PrintStartEvent != null)
            {
                PrintStartEvent();
            }
        }


        public void ArmProfileUpdataFunc()
        {
            if (ArmProfileUpdataEvent != null)
            {
                ArmProfileUpdataEvent();
            }
        }

        public void RealDirectionValueUpdataFunc(int value)
        {
            if (RealDirectionValueUpdataEvent != null)
            {
                RealDirectionValueUpdataEvent(value);
            }
        }

        public void RealFeedPassValueUpdataFunc(float value)
        {
            if (RealFeedPassValueUpdataEvent != null)
            {
                RealFeedPassValueUpdataEvent(value);
            }
        }

        /// <summary>
        /// Both strings are forwarded as given; the error code is not parsed or looked up here.
        /// </summary>
        public void ErrorOccurredFunc(string dateStr, string errCode)
        {
            if (ErrorOccurredEvent != null)
            {
                ErrorOccurredEvent(dateStr,errCode);
            }
        }

        public void DownloadParamFromFileFunc()
        {
            if (DownloadParamFromFileEvent != null)
            {
                DownloadParamFromFileEvent();
            }
        }

        public void UpgradeProfileFunc()
        {
            if (UpgradeProfileEvent != null)
            {
                UpgradeProfileEvent();
            }
        }

        /// <summary>
        /// Arrays are passed by reference, so a subscriber that writes into colorArr changes the
        /// caller's array.
        /// </summary>
        public void UpgradeChannelColorFunc(int[] colorArr)
        {
            if (UpgradeChannelColorEvent != null)
            {
                UpgradeChannelColorEvent(colorArr);
            }
        }

        public void MoveToAboutLogViewFunc()
        {
            if (MoveToAboutLogViewEvent != null)
            {
                MoveToAboutLogViewEvent();
            }
        }

        public void MoveToNozzleCleanPageFunc()
        {
            if (MoveToNozzleCleanPageEvent != null)
            {
                MoveToNozzleCleanPageEvent();
            }
        }

        /// <summary>
        /// Raised for both true and false, with no check that the value changed.
        /// </summary>
        public void SwitchTempAlarmFunc(bool isAlarm)
        {
            if(SwitchTempAlarmEvent != null)
            {
                SwitchTempAlarmEvent(isAlarm);
            }
        }

        public void PrintSelectedPrnFunc()
        {
            if (PrintSelectedPrnEvent != null)
            {
                PrintSelectedPrnEvent();
            }
        }

        public void PrintHeadWavePackUpdateFunc()
        {
            if (PrintHeadWavePackUpdateEvent != null)
            {
                PrintHeadWavePackUpdateEvent();
            }
        }

        /// <summary>
        /// The null-conditional Invoke here and in the methods below behaves like the explicit
        /// checks above: nothing happens without subscribers.
        /// </summary>
        public void MoveToSettingPageFunc()
        {
            MoveToSettingPageEvent?.Invoke();
        }

        public void StopPrintTaskFunc()
        {
            StopPrintTaskEvent?.Invoke();
        }

        public void SetCDKeyFinishedFunc()
        {
            SetCDKeyFinishedEvent?.Invoke();
        }

        public void StartPrintRipingPrnFunc()
        {
            StartPrintRipingPrnEvent?.Invoke();
        }

        public void PrnRipFinishedFunc()
        {
            PrnRipFinishedEvent?.Invoke();
        }

        public void ZAxisMoveFinishedFunc(string errCode)
        {
            ZAxisMoveFinishedEvent?.Invoke(errCode);
        }

        /// <summary>
        /// Like GetPrintInfo, handlers receive the caller's PRINT_INFO by reference and can change
        /// it in place.
        /// </summary>
        public void GetSpotColorParamsFunc(ref PRINT_INFO info)
        {
            GetSpotColorParamsEvent?.Invoke(ref info);
        }

        /// <summary>
        /// Start and finish are raised independently; nothing here pairs them or requires start to
        /// come first.
        /// </summary>
        public void StartCountPrtTimeFunc()
        {
            StartCountPrtTimeEvent?.Invoke();
        }
        public void FinishCountPrtTimeFunc()
        {
            FinishCountPrtTimeEvent?.Invoke();
        }
    }
}
