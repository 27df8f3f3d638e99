/*
 * Declares the shared state that services and views read and set. It covers references to the
 * event aggregator, the relay and the board service, plus connection and print flags, positions,
 * speeds and the settings file. LoadConfigs fills the saved settings, and Program calls it right
 * after composition.
 */
using System;
using System.ComponentModel;
using ObriRa.Common;

namespace ObriRa.Core
{
    /// <summary>
    /// Live machine and print state and the saved settings; changes are announced through
    /// PropertyChanged under the property name.
    /// </summary>
    public interface IGlobalStatus : INotifyPropertyChanged
    {
        /// <summary>
        /// The tests check that these three are the same instances the controller and container
        /// expose.
        /// </summary>
        IEventAggregator EventAggregator { get; set; }
        IGlobalDelegate GlobalDelegate { get; set; }
        ISDK SDKService { get; set; }
        bool IsPrintOffline { get; set; }
        /// <summary>
        /// Program sets this from the result of ConnectBoard_SDK.
        /// </summary>
        bool IsConnect { get; set; }
        bool IsConnectLogoShow { get; set; }
        bool IsPrinting { get; set; }
        bool IsPause { get; set; }
        bool IsProjectLoaded { get; set; }
        bool IsArmParamLoaded { get; set; }
        /// <summary>
        /// This is separate from PrintLocationX below, and nothing here ties the two.
        /// </summary>
        float G_PrintLocation_X { get; set; }
        int G_SpecialColorEnable { get; set; }
        int G_HasCleanBoard { get; set; }
        int G_SupplyEnable { get; set; }
        int G_EnableMotor_Z { get; set; }
        int G_MachineType { get; set; }
        float PrintLocationX { get; set; }
        float G_PrintLocation_Y { get; set; }
        float G_PrintLocation_Z { get; set; }
        int PrintSpeedSelect { get; set; }
        int PrintYSpeedSelect { get; set; }
        int G_PrintDirction { get; set; }
        int G_DefaultMaskRatio { get; set; }
        MoveInfoViewModel G_MoveInfoVm { get; set; }
        double PrintProcess { get; set; }
        bool IsXAxisFeedBack { get; set; }
        IniFile ConfigParam_Ini { get; set; }
        double TemperatureTip { get; set; }
        bool IsMoving { get; set; }
        bool IsPrintComplited { get; set; }
        TimeSpan PrintTimeSpan { get; set; }
        DateTime PrintStartTime { get; set; }
        bool IsAdmin { get; set; }
        bool IsUpgrading { get; set; }
        /// <summary>
        /// Read-only through this interface.
        /// </summary>
        NetType G_NetType { get; }
        bool IsNetPrinting { get; set; }
        int CleanPrintMode { get; set; }
        bool IsErrorOccurred { get; set; }
        bool IsIdle { get; set; }
        bool CanPauseStop { get; set; }
        bool IsInjectInk { get; set; }
        bool IsPrintingForControl { get; set; }
        bool IsProgramRestart { get; set; }
        bool IsBatchPrint { get; set; }
        bool IsSetFeedPass { get; set; }
        bool IsSelectedPrinting { get; set; }
        bool IsZAxisMoving { get; set; }
        bool IsZAxisSetHeight { get; set; }

        /// <summary>
        /// Returns a bool, which Program ignores.
        /// </summary>
        bool LoadConfigs();
    }

    /// <summary>
    /// NONE is first, so it is the default value of a NetType field.
    /// </summary>
    public enum NetType
    {
        NONE,
        HUNDRED,
        GIGA
    }
}
