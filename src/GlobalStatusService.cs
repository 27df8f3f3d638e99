/*
 * Holds the printer application's shared runtime and persisted state as bindable properties,
 * raising the inherited change notification after writes. Persisted values carry a ConfigsKey and
 * are written through the inherited BaseTypeTrySetProfile, while IsXAxisFeedBack goes straight to
 * Config.ini through ConfigParam_Ini. Some setters reach other services: IsConnect publishes load
 * events through the event aggregator, IsPrinting, IsPause and PrintSpeedSelect raise events on
 * the global delegate, and G_NetType asks the SDK for the link speed on every read. The imported
 * services are set by MEF after construction, so the constructor uses none of them.
 */
using Inner_Common;
using ObriRa.Common;
using ObriRa.Core;
using System;
using System.ComponentModel.Composition;
using System.IO;

namespace ObriRa.Service
{
    [Export(typeof(IGlobalStatus))]
    public class GlobalStatusService : ConfigHelper, IGlobalStatus
    {
        private bool isPrintOffline = false;
        private bool isConnectLogoShow = false;

        /// <summary>
        /// This class never assigns these fields after initialization; each is named by a
        /// ConfigsKey attribute on the property whose getter returns it.
        /// </summary>
        private int m_SpecialColorEnable = 0;
        private int m_HasCleanBoard = 0;
        private int m_SupplyEnable = 0;
        private int m_EnableMotor_Z = 0;
        private int m_MachineType = 0;
        private float printLocationX = 0.0f;
        private float m_PrintHeight_Z = 0.0f;
        /// <summary>
        /// Starts at -1 rather than 0, so until a value is loaded G_DefaultMaskRatio reads -1.
        /// </summary>
        private int DefaultMaskRatio = -1;

        /// <summary>
        /// MEF fills these properties after the constructor runs; IsConnect checks EventAggregator
        /// for null, but IsPrinting, IsPause, PrintSpeedSelect and LoadConfigs call GlobalDelegate
        /// directly and G_NetType calls SDKService, so those need the imports in place first.
        /// </summary>
        [Import(typeof(IEventAggregator))]
        public IEventAggregator EventAggregator { get; set; }

        [Import(typeof(IGlobalDelegate))]
        public IGlobalDelegate GlobalDelegate { get; set; }

        [Import(typeof(ISDK))]
        public ISDK SDKService { get; set; }

        public GlobalStatusService()
        {
            this.m_PrintStartTime = DateTime.Now;
            // Built from the current time of day, not a zero duration.
            this.m_printTimeSpan = DateTime.Now.TimeOfDay;
            _G_Moving_Info = new MoveInfoViewModel();
            this.m_CleanPrintMode = -1;
            // Overrides the field initializer's false, so the state reads as upgrading until
            // something sets IsUpgrading to false.
            this.m_IsUpgrading = true;

            // Resolved against the process working directory, not the application base
            // ErrorInfoService reads from, so the two can point to different folders when the
            // program is started from elsewhere.
            string configIniPath = Environment.CurrentDirectory + "\\Config.ini";
            if (!File.Exists(configIniPath))
            {
                // Creates an empty file and closes it at once, so IniFile gets an existing path
                // and no handle stays open.
                File.Create(configIniPath).Dispose();
            }
            this.ConfigParam_Ini = new IniFile(configIniPath);
        }

        public bool IsPrintOffline
        {
            get
            {
                return isPrintOffline;
            }
            set
            {
                isPrintOffline = value;
                base.CallBack("IsPrintOffline");
            }
        }

        private bool _IsConnect;
        public bool IsConnect
        {
            get
            {
                return _IsConnect;
            }
            // Setting true while not offline marks the project loaded and publishes
            // ProjectLoadedEvent, then marks the arm parameters loaded and publishes
            // ParamLoadedEvent; setting false clears neither flag, and the notification fires on
            // every write, even of the current value.
            set
            {
                _IsConnect = value;

                // The second block relies on the first having just set IsProjectLoaded; swapping
                // them would skip ParamLoadedEvent whenever the project was not yet marked loaded.
                if (_IsConnect && !IsPrintOffline)
                {
                    //主程序切换
                    if (EventAggregator != null)
                    {
                        IsProjectLoaded = true;
                        EventAggregator.GetEvent<ProjectLoadedEvent>().Publish(IsProjectLoaded);
                    }

                    //物理机参数加载
                    if (EventAggregator != null && IsProjectLoaded)
                    {
                        IsArmParamLoaded = true;
                        EventAggregator.GetEvent<ParamLoadedEvent>().Publish(IsArmParamLoaded);
                    }



                }


                base.CallBack("IsConnect");
            }
        }

        public bool IsConnectLogoShow
        {
            get { return isConnectLogoShow; }
            set
            {
                isConnectLogoShow = value;
                // Also notifies G_NetType, whose getter queries the SDK each time, so bound views
                // re-read the link speed when the logo toggles.
                base.CallBack("G_NetType");
                base.CallBack("IsConnectLogoShow");
            }
        }

        private bool _IsPrinting;
        public bool IsPrinting
        {
            get
            {
                return _IsPrinting;
            }
            set
            {
                // Writes of the current value are ignored. Only a true-to-false change is reported
                // to GlobalDelegate, and before the field is updated, so handlers still see
                // IsPrinting as true; starting a print raises only the property notification.
                if (_IsPrinting != value)
                {
                    if (!value)
                    {
                        GlobalDelegate.PrintStatusChangeFunc(_IsPrinting, value);
                    }

                    _IsPrinting = value;
                    base.CallBack("IsPrinting");

                }
            }
        }

        private bool _IsPause;
        public bool IsPause
        {
            get
            {
                return _IsPause;
            }
            set
            {
                if (_IsPause != value)
                {
                    // Unlike IsPrinting, both pause and resume are reported, and before the field
                    // changes, so handlers reading IsPause get the old value.
                    GlobalDelegate.PauseStatusChangeFunc(IsPause, value);
                    _IsPause = value;
                    base.CallBack("IsPause");
                }

            }
        }

        /// <summary>
        /// The backing field is public; writing it directly skips the change notification.
        /// </summary>
        public bool _IsProjectLoaded;
        public bool IsProjectLoaded
        {
            get
            {
                return _IsProjectLoaded;
            }
            set
            {
                _IsProjectLoaded = value;
                base.CallBack("IsProjectLoaded");
            }
        }

        public bool _IsArmParamLoaded;
        public bool IsArmParamLoaded
        {
            get
            {
                return _IsArmParamLoaded;
            }
            set
            {
                _IsArmParamLoaded = value;
                base.CallBack("IsArmParamLoaded");
            }
        }

        #region ConfigParam 持久化参数配置
        private float PrintLocation_X = 0.0f;
        [ConfigsKey("PrintLocation_X")]
        public float G_PrintLocation_X
        {
            get
            {
                return PrintLocation_X;
            }
            set
            {
                // The value is not stored here but passed to BaseTypeTrySetProfile with this
                // property's name; in every persisted property of this class the ConfigsKey string
                // matches the field the getter returns, so keep both strings in step when
                // renaming.
                BaseTypeTrySetProfile<float>(value, "G_PrintLocation_X");
            }
        }

        [ConfigsKey("m_SpecialColorEnable")]
        public int G_SpecialColorEnable
        {
            get
            {
                return m_SpecialColorEnable;
            }
            set
            {
                BaseTypeTrySetProfile<int>(value, "G_SpecialColorEnable");
            }
        }

        [ConfigsKey("m_HasCleanBoard")]
        public int G_HasCleanBoard
        {
            get
            {
                return m_HasCleanBoard;
            }
            set
            {
                BaseTypeTrySetProfile<int>(value, "G_HasCleanBoard");
            }
        }

        [ConfigsKey("m_SupplyEnable")]
        public int G_SupplyEnable
        {
            get
            {
                return m_SupplyEnable;
            }
            set
            {
                BaseTypeTrySetProfile<int>(value, "G_SupplyEnable");
            }
        }

        [ConfigsKey("m_EnableMotor_Z")]
        public int G_EnableMotor_Z
        {
            get
            {
                return m_EnableMotor_Z;
            }
            set
            {
                BaseTypeTrySetProfile<int>(value, "G_EnableMotor_Z");
            }
        }

        [ConfigsKey("m_MachineType")]
        public int G_MachineType
        {
            get
            {
                return m_MachineType;
            }
            set
            {
                BaseTypeTrySetProfile<int>(value, "G_MachineType");
            }
        }

        public float PrintLocationX
        {
            get
            {
                return printLocationX;
            }
            set
            {
                // Writes the persisted field directly, bypassing BaseTypeTrySetProfile, and
                // notifies both names so views bound to either property refresh.
                printLocationX = value;
                PrintLocation_X = value;
                base.CallBack("PrintLocationX");
                base.CallBack("G_PrintLocation_X");
            }
        }




        /// <summary>
        /// Public field; direct writes raise no change notification.
        /// </summary>
        public float PrintLocation_Y = 0.0f;
        [ConfigsKey("PrintLocation_Y")]
        public float G_PrintLocation_Y
        {
            get
            {
                return PrintLocation_Y;
            }
            set
            {
                BaseTypeTrySetProfile<float>(value, "G_PrintLocation_Y");
            }
        }

        [ConfigsKey("m_PrintHeight_Z")]
        public float G_PrintLocation_Z
        {
            get
            {
                return m_PrintHeight_Z;
            }
            set
            {
                BaseTypeTrySetProfile<float>(value, "G_PrintLocation_Z");
            }
        }

        private int m_PrintSpeedSelect = 0;

        [ConfigsKey("m_PrintSpeedSelect")]
        public int PrintSpeedSelect
        {
            get
            {
                return m_PrintSpeedSelect;
            }
            set
            {
                // Only a changed value is passed on and followed by SpeedSwitchChangeFunc: from 0,
                // setting 2 passes it on and raises the event, while setting 0 again does nothing.
                if (m_PrintSpeedSelect != value)
                {
                    BaseTypeTrySetProfile<int>(value, "PrintSpeedSelect");
                    //速度选项切换事件
                    GlobalDelegate.SpeedSwitchChangeFunc();
                }
            }
        }


        private int m_PrintSpeedSelect_Y = 0;
        [ConfigsKey("m_PrintSpeedSelect_Y")]
        public int PrintYSpeedSelect
        {
            get
            {
                return m_PrintSpeedSelect_Y;
            }
            set
            {
                BaseTypeTrySetProfile<int>(value, "PrintYSpeedSelect");
            }
        }

        private int PrintDirction = 0;
        [ConfigsKey("PrintDirction")]
        public int G_PrintDirction
        {
            get
            {
                return PrintDirction;
            }
            set
            {
                BaseTypeTrySetProfile<int>(value, "G_PrintDirction");
            }
        }

        [ConfigsKey("DefaultMaskRatio")]
        public int G_DefaultMaskRatio
        {
            get
            {
                return DefaultMaskRatio;
            }
            set
            {
                BaseTypeTrySetProfile<int>(value, "G_DefaultMaskRatio");
            }
        }

        /// <summary>
        /// Created in the constructor, so G_MoveInfoVm starts non-null; writing this public field
        /// directly skips the notification.
        /// </summary>
        public MoveInfoViewModel _G_Moving_Info;
        public MoveInfoViewModel G_MoveInfoVm
        {
            get
            {
                return _G_Moving_Info;
            }
            set
            {
                _G_Moving_Info = value;
                base.CallBack("G_MoveInfoVm");
            }
        }

        private double m_PrintProcess = 0.0;
        public double PrintProcess
        {
            get
            {
                return m_PrintProcess;
            }
            set
            {
                m_PrintProcess = value;
                base.CallBack("PrintProcess");
            }
        }

        private bool m_IsXAxisFeedBack = false;
        public bool IsXAxisFeedBack
        {
            get
            {
                return m_IsXAxisFeedBack;
            }
            set
            {
                if (m_IsXAxisFeedBack != value)
                {
                    m_IsXAxisFeedBack = value;
                    // Saved immediately to Config.ini as "True" or "False" under the ConfigParam
                    // section, and only on change, instead of through a ConfigsKey.
                    ConfigParam_Ini.SetString("ConfigParam", "IsXAxisFeedBack", this.m_IsXAxisFeedBack.ToString());
                    base.CallBack("IsXAxisFeedBack");
                }
            }
        }

        private IniFile m_ConfigParam_Ini = null;
        public IniFile ConfigParam_Ini
        {
            get
            {
                return m_ConfigParam_Ini;
            }
            set
            {
                m_ConfigParam_Ini = value;
                base.CallBack("ConfigParam_Ini");
            }
        }

        private double m_TemperatureTip;
        public double TemperatureTip
        {
            get { return m_TemperatureTip; }
            set
            {
                m_TemperatureTip = value;
                base.CallBack("TemperatureTip");
            }
        }

        private bool _IsMoving = false;
        public bool IsMoving
        {
            get { return _IsMoving; }
            set
            {
                _IsMoving = value;
                base.CallBack("IsMoving");
            }
        }

        private bool _IsPrintComplited = false;
        public bool IsPrintComplited
        {
            get { return _IsPrintComplited; }
            set
            {
                _IsPrintComplited = value;
                base.CallBack("IsPrintComplited");
            }
        }

        private TimeSpan m_printTimeSpan;
        /// <summary>
        /// Has no change notification, unlike its neighbors, so bound views do not refresh when it
        /// is set.
        /// </summary>
        public TimeSpan PrintTimeSpan
        {
            get { return m_printTimeSpan; }
            set { m_printTimeSpan = value; }
        }

        private DateTime m_PrintStartTime;
        public DateTime PrintStartTime
        {
            get { return m_PrintStartTime; }
            set
            {
                m_PrintStartTime = value;
                base.CallBack("PrintStartTime");
            }
        }


        private bool m_IsAdmin = false;
        public bool IsAdmin
        {
            get { return m_IsAdmin; }
            set
            {
                m_IsAdmin = value;
                base.CallBack("IsAdmin");
            }
        }

        private bool m_IsUpgrading = false;
        public bool IsUpgrading
        {
            get { return m_IsUpgrading; }
            set
            {
                m_IsUpgrading = value;
                base.CallBack("IsUpgrading");
            }
        }

        public NetType m_NetType = NetType.NONE;
        public NetType G_NetType
        {
            get
            {
                // Computed on every read: a failed SDK query gives NONE, exactly 1000 gives GIGA,
                // and any other reported speed, such as 100 or 10, gives HUNDRED. It raises no
                // notification of its own; the IsConnectLogoShow setter does.
                int linkSpeed = 0;
                if (!SDKService.GetLinkSpeed_SDK(ref linkSpeed))
                {
                    return NetType.NONE;
                }

                if (linkSpeed == 1000)
                {
                    return NetType.GIGA;
                }
                else
                {
                    return NetType.HUNDRED;
                }
            }
        }

        private bool isNetPrinting = false;

        public bool IsNetPrinting
        {
            get
            {
                return isNetPrinting;
            }
            set
            {
                isNetPrinting = value;
                base.CallBack("IsNetPrinting");
            }
        }

        /// <summary>
        /// Set to -1 here and again in the constructor.
        /// </summary>
        private int m_CleanPrintMode = -1;
        [ConfigsKey("m_CleanPrintMode")]
        public int CleanPrintMode
        {
            get
            {
                return m_CleanPrintMode;
            }
            set
            {
                BaseTypeTrySetProfile<int>(value, "CleanPrintMode");
            }
        }
        #endregion

        //加载相关配置
        public override bool LoadConfigs()
        {
            // Raises SpeedSwitchChange once after the base load without comparing values, so
            // subscribers get the speed setting even when it still equals its default of 0; true
            // is returned whatever the base load returns.
            base.LoadConfigs();
            //速度配置初始化
            GlobalDelegate.SpeedSwitchChangeFunc();

            return true;
        }

        #region 调度部分相关字段

        /// <summary>
        /// Every flag in this region raises its notification on each write, including writes of the
        /// current value, and touches no other state.
        /// </summary>
        bool isErrorOccurred = false;
        public bool IsErrorOccurred
        {
            get
            {
                return isErrorOccurred;
            }
            set
            {
                isErrorOccurred = value;
                base.CallBack("IsErrorOccurred");
            }
        }

        bool isIdle = false;
        public bool IsIdle
        {
            get
            {
                return isIdle;
            }
            set
            {
                isIdle = value;
                base.CallBack("IsIdle");
            }
        }

        bool canPauseStop = false;
        public bool CanPauseStop
        {
            get
            {
                return canPauseStop;
            }
            set
            {
                canPauseStop = value;
                base.CallBack("CanPauseStop");
            }
        }

        bool isInjectInk = false;
        public bool IsInjectInk
        {
            get
            {
                return isInjectInk;
            }
            set
            {
                isInjectInk = value;
                base.CallBack("IsInjectInk");
            }
        }

        bool isPrintingForControl = false;
        public bool IsPrintingForControl
        {
            get
            {
                return isPrintingForControl;
            }
            set
            {
                isPrintingForControl = value;
                base.CallBack("IsPrintingForControl");
            }
        }

        bool isProgramRestart = false;
        public bool IsProgramRestart
        {
            get
            {
                return isProgramRestart;
            }
            set
            {
                isProgramRestart = value;
                base.CallBack("IsProgramRestart");
            }
        }

        bool isBatchPrint = false;
        public bool IsBatchPrint
        {
            get
            {
                return isBatchPrint;
            }
            set
            {
                isBatchPrint = value;
                base.CallBack("IsBatchPrint");
            }
        }

        bool isSetFeedPass = false;
        public bool IsSetFeedPass
        {
            get
            {
                return isSetFeedPass;
            }
            set
            {
                isSetFeedPass = value;
                base.CallBack("IsSetFeedPass");
            }
        }

        bool isSelectedPrinting = false;
        public bool IsSelectedPrinting
        {
            get
            {
                return isSelectedPrinting;
            }
            set
            {
                isSelectedPrinting = value;
                base.CallBack("IsSelectedPrinting");
            }
        }

        bool isZAxisMoving = false;
        public bool IsZAxisMoving
        {
            get
            {
                return isZAxisMoving;
            }
            set
            {
                isZAxisMoving = value;
                base.CallBack("IsZAxisMoving");
            }
        }

        bool isZAxisSetHeight = false;
        public bool IsZAxisSetHeight
        {
            get
            {
                return isZAxisSetHeight;
            }
            set
            {
                isZAxisSetHeight = value;
                base.CallBack("IsZAxisSetHeight");
            }
        }

        #endregion
    }
}
