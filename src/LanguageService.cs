/*
 * Supplies the user-interface text for one of two languages. It decides the language from a
 * Config.ini entry or, when that entry is empty, from the current thread's culture, then fills its
 * public string properties from a Chinese or English XML file whose element names match the
 * property names. The constructor resolves and saves the choice and then calls LoadLanguage, and
 * SetCurLanguage repeats the same save-and-load step at run time. LoadLanguage uses reflection to
 * assign each matched element's trimmed text to the property of that name and passes the name to
 * the inherited CallBack. The iniConfig handle and the curLanguage field are shared by all three
 * methods.
 */
using ObriRa.Common;
using ObriRa.Core;
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Threading;
using System.Xml;

namespace ObriRa.Service
{
    /// <summary>
    /// The MEF Export attribute publishes this class under the ILanguage contract, so parts that
    /// import ILanguage are composed with it rather than constructing it themselves.
    /// </summary>
    [Export(typeof(ILanguage))]
    public class LanguageService : NotifyHelper, ILanguage
    {
        /// <summary>
        /// Opened once in the constructor on Config.ini in the process's current directory. The
        /// constructor and SetCurLanguage both pass the arguments "LanguageType" and "Language" to
        /// address the single stored entry, so the value they write is the value read on the next
        /// start.
        /// </summary>
        private IniFile iniConfig;
        /// <summary>
        /// Starts as the cast value -1, but every constructor path overwrites it before use. It is
        /// either assigned from the culture or written by Enum.TryParse, which sets its out
        /// argument even when parsing fails.
        /// </summary>
        private LanguageEnum curLanguage = (LanguageEnum)(-1);

        public LanguageService()
        {
            // The ini path comes from the current working directory, while LoadLanguage finds its
            // XML files under the application base directory. The two differ when the process is
            // started with another working folder, for example from a shortcut whose start-in
            // folder is elsewhere.
            string projectPath = Directory.GetCurrentDirectory() + @"\Config.ini";
            // An empty Config.ini is created when absent. Dispose closes the FileStream that
            // File.Create returns straight away, so no handle stays open on the file while IniFile
            // reads and writes it.
            if (!File.Exists(projectPath))
            {
                File.Create(projectPath).Dispose();
            }
            iniConfig = new IniFile(projectPath);
            // With the empty-string default, a missing entry and an entry with an empty value take
            // the same path below: the language is detected from the culture and then written
            // back.
            var config = iniConfig.GetString("LanguageType", "Language", "");
            if (config == "")
            {
                // CurrentCulture, not CurrentUICulture, is consulted, so the regional format
                // setting of the thread decides the first-run language. The name is compared with
                // exact string equality.
                string languageName = Thread.CurrentThread.CurrentCulture.Name;
                // Example: a culture name of "en-US" selects English, while "en-GB", "fr-FR" or
                // "ja-JP" match neither test and fall through to the Chinese default in the last
                // branch.
                if (languageName == "zh-CN" || languageName == "Zh-TW")
                {
                    curLanguage = LanguageEnum.Chinese;
                }
                else if (languageName == "en-US")
                {
                    curLanguage = LanguageEnum.English;
                }
                else
                {
                    curLanguage = LanguageEnum.Chinese;
                }
                // The detected value is stored as the enum member name from ToString, such as
                // "English". That is the text the TryParse branch reads back on the next start, so
                // detection runs only while the entry is empty.
                iniConfig.SetString("LanguageType", "Language", curLanguage.ToString());
            }
            else
            {
                // The TryParse result is ignored. Text that does not parse, such as "english" with
                // this case-sensitive overload, leaves curLanguage at the enum's zero value, and a
                // numeric string such as "5" parses even if no member has that value. The bad text
                // stays in the ini, and LoadLanguage reads Chinese.xml for any value that is
                // neither Chinese nor English.
                Enum.TryParse<LanguageEnum>(config, out curLanguage);
            }
            // Loading runs during construction, so the text properties hold file content before an
            // importer first reads them. An exception from LoadLanguage, such as one for a missing
            // XML file, propagates out of the constructor.
            LoadLanguage(curLanguage);
        }
        /// <summary>
        /// Saves before loading, so the ini already holds the new choice even if LoadLanguage then
        /// throws. Every property found in the newly chosen file is reassigned and passed to
        /// CallBack. Passing the language that is already current simply reloads the same file.
        /// </summary>
        public void SetCurLanguage(LanguageEnum curLanguage)
        {
            this.curLanguage = curLanguage;
            iniConfig.SetString("LanguageType", "Language", curLanguage.ToString());
            LoadLanguage(this.curLanguage);
        }

        /// <summary>
        /// Returns the field exactly as the constructor or SetCurLanguage last set it. This can be
        /// a value with no file of its own, for which LoadLanguage loaded the Chinese text.
        /// </summary>
        public LanguageEnum GetCurLanguageType()
        {
            return curLanguage;
        }

        /// <summary>
        /// 载入语言xml
        /// </summary>
        public void LoadLanguage(LanguageEnum language)
        {
            // Files are resolved against the application base directory plus ViewDll\LanguageRes.
            // For example, a base of <base>\ gives <base>\ViewDll\LanguageRes\English.xml.
            string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            XmlTextReader xmlreader = null;
            // Chinese is both its own case and the fallback, so any value other than English reads
            // Chinese.xml. That includes the -1 start value and any undefined number that TryParse
            // accepted.
            if (language == LanguageEnum.Chinese)
            {
                xmlreader = new XmlTextReader(Path.Combine(path, @"ViewDll\LanguageRes\Chinese.xml"));
            }
            else if (language == LanguageEnum.English)
            {
                xmlreader = new XmlTextReader(Path.Combine(path, @"ViewDll\LanguageRes\English.xml"));
            }
            else
            {
                xmlreader = new XmlTextReader(Path.Combine(path, @"ViewDll\LanguageRes\Chinese.xml"));
            }
            // With a null resolver the reader does not fetch external resources, such as a DTD or
            // external entities named in the file, and only the file's own content is read.
            xmlreader.XmlResolver = null;
            // GetType() returns the runtime type, and GetProperties() returns only public
            // properties, so a non-public property is never filled. Each property that an element
            // names must have a public setter of type string, because SetValue is always handed a
            // string.
            var properties = this.GetType().GetProperties();
            // Element nesting is ignored: every start tag anywhere in the document is compared by
            // name, case-sensitively, with each property name. A wrapper element that matches no
            // property is simply read through, so its children are still examined.
            while (xmlreader.Read())
            {
                if (xmlreader.NodeType == XmlNodeType.Element)
                {
                    // The search makes one pass over the property list per element, and break
                    // stops it at the first name match. A property named by no element keeps its
                    // previous value: null before the first load, or the prior language's text
                    // after a switch. An element name that appears twice is assigned twice, and
                    // the later text wins.
                    foreach (var property in properties)
                    {
                        if (xmlreader.Name == property.Name)
                        {
                            // ReadElementString returns the element's text and moves the reader
                            // past its end tag, and it throws for an element that contains child
                            // elements. Trim strips layout whitespace, so "\n  Cancel  \n" becomes
                            // "Cancel", and an empty element yields an empty string.
                            property.SetValue(this, xmlreader.ReadElementString().Trim(), null);
                            // Runs once per assigned element, right after its assignment, with
                            // that property's name. The auto-property setters call nothing
                            // themselves, so code that assigns these properties directly gets no
                            // CallBack call.
                            CallBack(property.Name);
                            break;
                        }
                    }
                }
            }
            // Close releases the file once the loop has reached the end of the document.
            xmlreader.Close();
        }

        /// <summary>
        /// Each string property below is filled by LoadLanguage from the XML element whose name
        /// equals the property name exactly. Renaming a property therefore means renaming its
        /// element in both Chinese.xml and English.xml, or the property silently stops being
        /// filled.
        /// </summary>
        public string WorkingDescription { get; set; }

        public string SettingDescription { get; set; }

        public string NozzleDescription { get; set; }

        public string AdvanceSetting { get; set; }

        public string AboutDescription { get; set; }

        public string AboutPage_OffLineMode { get; set; }

        /// <summary>
        /// Unlike its neighbours, this property has the type LanguageUpdata, not string. Neither
        /// language file may contain an element with this name, because LoadLanguage would pass a
        /// string to its setter and SetValue would throw.
        /// </summary>
        public LanguageUpdata UpdataLanguage { get; set; }

        public string AboutPage_InterfaceStyle { get; set; }

        public string AboutPage_LanguageStyle { get; set; }

        #region 工作流常用词汇
        /// <summary>
        /// The Working_ prefix is part of each element name. Regions and prefixes mean nothing to
        /// the loader, which matches on the full property name only.
        /// </summary>
        public string Working_Task { get; set; }

        public string Working_HistoryTask { get; set; }

        public string Working_ImportTask { get; set; }

        public string Working_BatchPrint { get; set; }

        public string Working_ImportComplited { get; set; }

        public string Working_FileName { get; set; }

        public string Working_PrintLength { get; set; }

        public string Working_PrintNum { get; set; }

        public string Working_PassNum { get; set; }

        public string Working_PrintStatus { get; set; }

        public string Working_PrintTime { get; set; }

        public string Working_Operation { get; set; }

        public string Working_CommonFolders { get; set; }

        public string Working_LocalDisk { get; set; }

        public string Working_Prepare { get; set; }

        public string Working_Printing { get; set; }

        public string Working_Normal { get; set; }

        public string Working_XStartPos { get; set; }

        public string Working_YStartPos { get; set; }

        public string Working_Bidirection { get; set; }

        public string Working_RealStep { get; set; }

        public string Working_PrintSetting { get; set; }

        public string Working_Disconnect { get; set; }

        public string Working_Connect { get; set; }

        public string Working_PrintSize { get; set; }

        public string Working_PictureAccuracy { get; set; }

        public string Working_ColourConfiguration { get; set; }

        public string Working_PictureArea { get; set; }

        public string Working_PrintingProgress { get; set; }

        public string Working_Desktop { get; set; }

        public string Working_Thumbnail { get; set; }

        public string Working_ListMode { get; set; }

        public string Working_HasSelected { get; set; }

        public string Working_FileN { get; set; }

        public string Working_TransverseInitial { get; set; }

        public string Working_LongitudinalInitial { get; set; }

        public string Working_TransverseEnd { get; set; }

        public string Working_LongitudinalEnd { get; set; }

        public string Working_TransverseCopy { get; set; }

        public string Working_TransverseNumber { get; set; }

        public string Working_TransverseGap { get; set; }

        public string Working_LongitudinalCopy { get; set; }

        public string Working_LongitudinalNumber { get; set; }

        public string Working_LongitudinalGap { get; set; }

        public string Working_Repeat { get; set; }

        public string Working_PrintNumber { get; set; }

        public string Working_Reverse { get; set; }

        public string Working_Mirror { get; set; }

        /// <summary>
        /// This name has no prefix, so its element is named just Cancel, and such an element
        /// matches at any depth in the file.
        /// </summary>
        public string Cancel { get; set; }

        public string Working_InkAccount { get; set; }

        public string Working_SettingPrintArea { get; set; }

        public string Working_Compose { get; set; }

        public string Working_Estimated { get; set; }

        public string Working_Error { get; set; }

        public string Working_Copies { get; set; }

        public string Working_OrderByTime { get; set; }

        public string Working_OrderByName { get; set; }

        #endregion

        #region  设置

        /// <summary>
        /// These singular Setting_ names are distinct from the plural Settings_ names further down,
        /// so each needs its own element even where the rest of the name is shared, as with
        /// Setting_SpotColor and Settings_SpotColor.
        /// </summary>
        public string Setting_PrintParam { get; set; }

        public string Setting_PrintMode { get; set; }

        public string Setting_NozzleRepare { get; set; }

        public string Setting_UserManagement { get; set; }

        public string Setting_TransverseInitial { get; set; }

        public string Setting_LongitudinalInitial { get; set; }

        public string Setting_TransverseSpeed { get; set; }

        public string Setting_LongitudinalSpeed { get; set; }

        public string Setting_PrintDirection { get; set; }

        public string Setting_BidirectionalPrinting { get; set; }

        public string Setting_ForwardPrinting { get; set; }

        public string Setting_ReversePrinting { get; set; }

        public string Setting_EclosionSet { get; set; }

        public string Setting_ScatteredEclosion { get; set; }

        public string Setting_Open { get; set; }

        public string Setting_Close { get; set; }

        public string Setting_DispersalEclosion { get; set; }

        public string Setting_EclosionPattern { get; set; }

        public string Setting_EclosionType { get; set; }

        public string Setting_GradientMode { get; set; }

        public string Setting_UniformMode { get; set; }

        public string Setting_WavePattern { get; set; }

        public string Setting_EclosionSize { get; set; }

        public string Setting_CloseEclosion { get; set; }

        public string Setting_EfficiencyModel { get; set; }

        public string Setting_StandardMode { get; set; }

        public string Setting_High_precisionMode { get; set; }

        public string Setting_High_precision_stren { get; set; }

        public string Setting_CustomEclosion { get; set; }

        public string Setting_VittaSetting { get; set; }

        public string Setting_VittaPosition { get; set; }

        /// <summary>
        /// Because matching is case-sensitive, the lower-case names here and in Setting_start and
        /// Setting_bothSides need elements with the same lower-case spelling.
        /// </summary>
        public string Setting_finish { get; set; }

        public string Setting_start { get; set; }

        public string Setting_bothSides { get; set; }

        public string Setting_VittaType { get; set; }

        public string Setting_NormalVitta { get; set; }

        public string Setting_Flash_sprayVitta { get; set; }

        public string Setting_MonitorVitta { get; set; }

        public string Setting_VittaWidth { get; set; }

        public string Setting_leftDistance { get; set; }

        public string Setting_rightDistance { get; set; }

        public string Setting_paperSkipSetting { get; set; }

        public string Setting_WorkBeforePrinting { get; set; }

        public string Setting_WorkAfterPrinting { get; set; }

        public string Setting_PaperAdvance { get; set; }

        public string Setting_PaperBack { get; set; }

        public string Setting_PrintMethod { get; set; }

        public string Setting_ColorMode { get; set; }

        public string Setting_SpotColor { get; set; }

        public string Setting_OnlyColor { get; set; }

        public string Setting_WCoverSurface { get; set; }

        public string Setting_WBottoming { get; set; }

        public string Setting_WStack { get; set; }

        public string Setting_WAmount { get; set; }

        public string Setting_ChannelSetting { get; set; }

        public string Setting_WhiteInk { get; set; }

        public string Setting_Channel { get; set; }

        public string Setting_PrintheadMaintenance { get; set; }

        public string Setting_CleaningMode { get; set; }

        public string Setting_PrintingCleanMode { get; set; }

        public string Setting_NoClean { get; set; }

        public string Setting_NormalClean { get; set; }

        public string Setting_FlashClean { get; set; }

        public string Setting_TimeClean { get; set; }

        public string Setting_PassClean { get; set; }

        public string Setting_TimeSetting { get; set; }

        public string Setting_PassSetting { get; set; }

        public string Setting_injectInk { get; set; }

        public string Setting_printheadSelecttion { get; set; }

        public string Setting_Inkinjectiontime { get; set; }

        public string Setting_intervalTime { get; set; }

        public string Setting_StandbyFlashSpray { get; set; }

        public string Setting_frequency { get; set; }

        public string Setting_FlashSprayTime { get; set; }

        public string Setting_interval { get; set; }

        public string Setting_FlashNumber { get; set; }

        public string Setting_UserAdministration { get; set; }

        public string Setting_CDKPasswordSetting { get; set; }

        public string Setting_AdvancedPasswordSetting { get; set; }

        public string Setting_confirm { get; set; }

        public string Setting_LanguageSetting { get; set; }

        /// <summary>
        /// Filled only from the XML element named Language. Nothing here copies the ini entry's
        /// value into this property, even though the ini entry uses the same word.
        /// </summary>
        public string Language { get; set; }

        public string Setting_NormalEclosion { get; set; }

        public string Setting_MiddleEclosion { get; set; }

        public string Setting_ZAxis_AfterPrintOrg { get; set; }

        #endregion

        #region 喷头
        public string Nozzle_CaliParam { get; set; }

        public string Nozzle_SpeedAndAccuracy { get; set; }

        public string Nozzle_VerticalCalibration { get; set; }

        public string Nozzle_ChromaticCalibration { get; set; }

        public string Nozzle_BidirectionalCalibration { get; set; }

        public string Nozzle_StepCalibration { get; set; }

        public string Nozzle_BrokenLineCalibration { get; set; }

        public string Nozzle_TemperatureVoltage { get; set; }

        public string Nozzle_Speed { get; set; }

        public string Nozzle_Accuracy { get; set; }

        public string Nozzle_Slow { get; set; }

        public string Nozzle_Medium { get; set; }

        public string Nozzle_Fast { get; set; }

        /// <summary>
        /// A bare name like this one matches an element named Nozzle, and it is distinct from every
        /// Nozzle_ name that follows.
        /// </summary>
        public string Nozzle { get; set; }

        public string Nozzle_Selected { get; set; }

        public string Nozzle_ForwardPrinting { get; set; }

        public string Nozzle_ReversePrinting { get; set; }

        public string Nozzle_Fine_Tuning { get; set; }

        public string Nozzle_RightToLeft { get; set; }

        public string Nozzle_LeftToRight { get; set; }

        public string Nozzle_HorizontalPosiOfPrinthead { get; set; }

        public string Nozzle_ForwardCalibration { get; set; }

        public string Nozzle_ReverseCalibration { get; set; }

        public string Nozzle_PrintCalibrationChart { get; set; }

        public string Nozzle_VerticalPosition { get; set; }

        public string Nozzle_CoarseAdjustment { get; set; }

        public string Nozzle_FineTuning { get; set; }

        public string Nozzle_BidirectionCalibration { get; set; }

        public string Nozzle_CurrentMedia { get; set; }

        public string Nozzle_PassSelection { get; set; }

        public string Nozzle_PrintMinitrimChart { get; set; }

        public string Nozzle_TempeVoltage { get; set; }

        public string Nozzle_SelectPrinthead { get; set; }

        public string Nozzle_PrintheadTempe { get; set; }

        public string Nozzle_PrintheadVoltage { get; set; }

        public string Nozzle_WaveformSetting { get; set; }

        public string Nozzle_WavePathSelect { get; set; }

        public string Nozzle_InkSequence { get; set; }

        public string Nozzle_DotType { get; set; }

        public string Nozzle_InkRatio { get; set; }

        /// <summary>
        /// The DotType_ element names must repeat these letter sequences exactly, case included.
        /// </summary>
        public string DotType_LMS { get; set; }

        public string DotType_LLL { get; set; }

        public string DotType_MMM { get; set; }

        public string DotType_SSS { get; set; }

        public string DotType_LMM { get; set; }

        public string DotType_LSS { get; set; }
        #endregion

        #region 关于页
        /// <summary>
        /// The About_ texts are filled like the rest. A name such as About_SalesContact_Num is one
        /// whole element name, not a child of About_SalesContact.
        /// </summary>
        public string About_MainCotlBoardInformation { get; set; }

        public string About_MainboardFPGA { get; set; }

        public string About_MainboardARN { get; set; }

        public string About_MainboardUpdate { get; set; }

        public string About_SystemTime { get; set; }

        public string About_AuthorizationTime { get; set; }

        public string About_Condition { get; set; }

        public string About_SwitchInformation { get; set; }

        public string About_NozzleboardInformation { get; set; }

        public string About_ManufacturerInformation { get; set; }

        public string About_CompanyName { get; set; }

        public string About_Name { get; set; }

        public string About_SalesContact { get; set; }

        public string About_Address { get; set; }

        public string About_VelroRiaAddress { get; set; }

        public string About_Mail { get; set; }

        public string About_LogInformation { get; set; }

        public string About_Solution { get; set; }

        public string About_Expire { get; set; }

        public string About_Normal { get; set; }

        public string About_VersionInfo { get; set; }

        public string About_Help { get; set; }

        public string About_SalesContact_Num { get; set; }

        public string About_ServiceContact { get; set; }

        public string About_ServiceContact_Num { get; set; }

        public string About_Mail_Info { get; set; }

        public string About_SystemLog { get; set; }

        public string About_SoftwareLog { get; set; }

        public string About_HistoryLog { get; set; }

        public string About_Next { get; set; }

        public string About_Previous { get; set; }

        public string About_Date { get; set; }

        public string About_Code { get; set; }

        public string About_ErrType { get; set; }

        public string About_Content { get; set; }

        public string About_OperationNote { get; set; }

        public string About_ArmLog { get; set; }

        public string About_Export { get; set; }

        public string About_Config { get; set; }

        public string About_SoftVersion { get; set; }
        #endregion

        #region 高级设置页

        public string Advance_FunctionSetting { get; set; }

        public string Advance_MotionParameterSetting { get; set; }

        public string Advance_CleaningSetting { get; set; }

        public string Advance_UVSetting { get; set; }

        public string Advance_NetworkPrintingSetting { get; set; }

        public string Advance_FactorySetting { get; set; }

        public string Advance_ConfigurationManagement { get; set; }

        public string Advance_OnlineUpgrade { get; set; }

        public string Advance_FunctionParameterSetting { get; set; }

        public string Advance_FunctionClassSetting { get; set; }

        public string Advance_TransverseblankSkipping { get; set; }

        public string Advance_EnableVertiPassSkipping { get; set; }

        public string Advance_OriginFlashSpray { get; set; }

        public string Advance_EnableVertiContinuousSkipping { get; set; }

        public string Advance_HorizontalInterpolationMode { get; set; }

        public string Advance_CompensationMenu { get; set; }

        public string Advance_SpotColorSetting { get; set; }

        public string Advance_RetractPaperBeforePrinting { get; set; }

        public string Advance_WCirculation { get; set; }

        /// <summary>
        /// Matching uses this exact spelling, Advacne_EnablePostPaperProbe, so the element must be
        /// spelled the same way. An element with the Advance_ prefix would not fill it, and the
        /// same applies to the other two Advacne_ names below.
        /// </summary>
        public string Advacne_EnablePostPaperProbe { get; set; }

        public string Advance_WMix { get; set; }

        public string Advance_XAxisHitsOriginBeforePrinting { get; set; }

        public string Advance_XReverseDelay { get; set; }

        public string Advance_YAxisHitsOriginBeforePrinting { get; set; }

        public string Advance_YFront_rearTensionCompensa { get; set; }

        public string Advance_XAxisFeedbackDisplay { get; set; }

        public string Advance_BeforePrintingZAxisHeightHint { get; set; } 

        public string Advance_PauseFlashBackToOrigin { get; set; }

        public string Advance_PrintTestDrawing { get; set; }

        public string Advance_WCirculationInterval { get; set; }

        public string Advance_WCycleTime { get; set; }

        public string Advance_WMixingInterval { get; set; }

        public string Advance_WMixingTime { get; set; }

        public string Advance_UpperLimitOfNormalTempe { get; set; }

        public string Advance_LowerLimitOfNormalTempe { get; set; }

        public string Advance_InfraredSwitchHeatingDelay { get; set; }

        public string Advance_XAxisReverseDelayTime { get; set; }

        public string Advance_XAxisParameterSetting { get; set; }

        public string Advance_LateralSpeedSetting { get; set; }

        public string Advance_OnlineResetSpeed { get; set; }

        public string Advance_SpeedLeftAndRight { get; set; }

        public string Advance_OneWayReturnSpeed { get; set; }

        public string Advance_ReplyPrintingSpeed { get; set; }

        public string Advance_SpeedOfMoving_start { get; set; }

        public string Advance_PauseRemoteResetSpeed { get; set; }

        public string Advance_PauseProximalResetSpeed { get; set; }

        public string Advance_GearRatioTestSpeed { get; set; }

        public string Advance_CleanAndScrapSpeed { get; set; }

        public string Advance_StandardPrintingSpeed { get; set; }

        public string Advance_PrintingSpeedPercentage { get; set; }

        public string Advance_TransversePosiSetting { get; set; }

        public string Advance_LateralReboundPosition { get; set; }

        public string Advance_StartPositionOffset { get; set; }

        public string Advance_TransverseAccele_deceleDistan { get; set; }

        public string Advance_MaxStroke { get; set; }

        public string Advance_CurrentPosiAsTheEnd { get; set; }

        public string Advance_ManualCalcuLength { get; set; }

        public string Advance_TransverseGearRatio { get; set; }

        public string Advance_ManuallyCalcuMovingDistan { get; set; }

        public string Advance_ManuallyCalcGearRatio { get; set; }

        public string Advance_AutoCalcGearRatio { get; set; }

        public string Advance_YAxisParameterSetting { get; set; }

        public string Advance_YAxisSpeedSetting { get; set; }

        public string Advance_SpeedBeforeAndBack { get; set; }

        public string Advance_BlankSkippingSpeed { get; set; }

        public string Advance_SpeedOfMovingToStart { get; set; }

        public string Advance_YPosiSetting { get; set; }

        public string Advance_GearRatioInYDirection { get; set; }

        public string Advance_GearRatioTestMovingDistan { get; set; }

        public string Advance_PaperFeeding { get; set; }

        public string Advance_ActualMovingDistan { get; set; }

        public string Advance_CalcGeerRatio { get; set; }

        public string Advance_YReboundPosition { get; set; }

        public string Advance_StartPosiOffset { get; set; }

        public string Advance_VertiAccele_deceleDistan { get; set; }

        /// <summary>
        /// Spelled with the Advacne_ prefix, so its element must carry that exact spelling.
        /// </summary>
        public string Advacne_MachineMaxStroke { get; set; }

        public string Advacne_DoubleYParameterSetting { get; set; }

        public string Advance_Y1SendPulse { get; set; }

        public string Advance_Y1FeedbackPulse { get; set; }

        public string Advance_Y2SendPulse { get; set; }

        public string Advance_Y2FeedbackPulse { get; set; }

        public string Advance_AllowFeedbackPulseError { get; set; }

        public string Advance_ActualFeedbackPulseError { get; set; }

        public string Advance_ZAxisParameterSetting { get; set; }

        public string Advance_ZAxisSpeedSetting { get; set; }

        public string Advance_Up_downSpeed { get; set; }

        public string Advance_ZAxisPrintingSpeed { get; set; }

        public string Advance_ZAxisPosiSetting { get; set; }

        public string Advance_ZAxisGearRatio { get; set; }

        public string Advance_Accele_deceleDistance { get; set; }

        public string Advance_ZAxisMaxStroke { get; set; }

        public string Advance_ZAxisAutoHeightMeasurement { get; set; }

        public string Advance_RaisedHeight { get; set; }

        public string Advance_MovingSpeed { get; set; }

        public string Advance_SensorOffset { get; set; }

        public string Advance_ZAxisSelfCheckSpeed { get; set; }

        public string Advance_ZAxisSelfCheckHeight { get; set; }

        public string Advance_ZAxisMove { get; set; }

        public string Advance_UVSettingInfo { get; set; }       
       
        public string Advance_UVStep { get; set; }

        public string Advance_UVDistance { get; set; }

        public string Advance_UVMeasureDistance { get; set; }

        public string Advance_NetworkPrintingSettings { get; set; }

        public string Advance_BufferPath { get; set; }

        public string Advance_Select { get; set; }

        public string Advance_RemainingSpaceOfBuffer { get; set; }

        public string Advance_EmptyBufferFile { get; set; }

        public string Advance_Empty { get; set; }

        public string Advance_DeleteFileAfterPrinting { get; set; }

        public string Advance_PrintPlanSetting { get; set; }

        public string Advance_SchemeSwitch { get; set; }

        public string Advance_apply { get; set; }

        public string Advance_delete { get; set; }

        public string Advance_WaveLoad { get; set; }

        public string Advance_FileSelected { get; set; }

        public string Advance_ConfigurationToLocal { get; set; }

        public string Advance_ConfigurationToMainDisk { get; set; }

        public string Advance_MainboardUpgrade { get; set; }

        public string Advance_NozzleBoardUpgrade { get; set; }

        public string Advance_NozzleBoard { get; set; }

        public string Advance_Switch { get; set; }

        #endregion

        #region 任务控制页日志
        /// <summary>
        /// These task-log texts have no prefix at all, so their element names are the bare words,
        /// such as Send, Stop or Test.
        /// </summary>
        public string Cartridge { get; set; }

        public string Send { get; set; }

        public string FeedBack { get; set; }

        public string Wave { get; set; }

        public string WaveFile { get; set; }
      
        public string DownloadSucceeded { get; set; }

        public string WaveDownloadFailed { get; set; }

        public string MissingParameter { get; set; }

        public string ParameterConversionFailed { get; set; }

        public string OnlineFailure { get; set; }

        public string InPost { get; set; }

        public string PostComplete { get; set; }

        public string PostFailed { get; set; }

        public string GearRatioAutomaticTest { get; set; }

        public string GearRatioTestComplite { get; set; }

        public string GearRatioTestFailed { get; set; }

        public string AxisMoving { get; set; }

        public string AxisMoveComplited { get; set; }

        public string AxisMoveFailed { get; set; }

        public string CancelPrinting { get; set; }

        public string CancelPrintComplied { get; set; }

        public string CancelPrintFailed { get; set; }

        public string FlashBeforePrinting { get; set; }

        public string FlashPrintingCompleted { get; set; }

        public string FlashBeforePrintingFailed { get; set; }

        public string Resetting { get; set; }

        public string ResetComplete { get; set; }

        public string ResetFailed { get; set; }

        public string PreparationBeforePrinting { get; set; }

        public string PrintReady { get; set; }

        public string PrintPreparationFailed { get; set; }

        public string StartPrinting { get; set; }

        public string PrintComplete { get; set; }

        public string PrintingException { get; set; }

        public string PrintingPaused { get; set; }

        public string PauseResume { get; set; }

        public string PauseFailed { get; set; }

        public string TaskSetting { get; set; }

        public string PassNumberFailed { get; set; }

        public string GearRatioAdjustment { get; set; }

        public string CalculateTrimGearRatio { get; set; }

        public string BackupParameters { get; set; }

        public string DownloadParameters { get; set; }

        public string Stop { get; set; }

        public string Start { get; set; }

        public string Pause { get; set; }

        public string Resume { get; set; }

        public string StateDiagram { get; set; }

        public string Clean { get; set; }

        public string BidirectionalValueIncrease { get; set; }

        public string StepValueIncrease { get; set; }

        public string BidirectionalStepvalueconfirmation { get; set; }

        public string ContinuePrintInfo { get; set; }

        public string TestContinuation { get; set; }

        public string Test { get; set; }

        public string MoveLeft { get; set; }

        public string MoveRight { get; set; }

        public string MoveUp { get; set; }

        public string MoveDown { get; set; }

        public string MoveOrigin { get; set; }

        public string MainPrint { get; set; }

        public string PrintSpeed { get; set; }

        public string PrintStep { get; set; }

        public string PrintDirection { get; set; }

        public string ErrorTips { get; set; }

        public string CollisionInfo { get; set; }

        public string PaperLackInfo { get; set; }

        public string PermissionErrInfo { get; set; }

        public string XostriErrInfo { get; set; }

        public string XdstriErrInfo { get; set; }

        public string InkstackleaveInfo { get; set; }

        public string PrintofflineInfo { get; set; }

        public string RefreshDirectory { get; set; }

        public string DeleteImageFile { get; set; }

        public string OpenDirectory { get; set; }

        public string MultiSelect { get; set; }

        public string PrintPrnImmediately { get; set; }

        public string WaveLoading { get; set; }

        public string ParamUpgrading { get; set; }

        public string BoardUpgrading { get; set; }

        public string NozzleUpgrading { get; set; }

        /// <summary>
        /// Like every property here, these stay null when the loaded file lacks their elements,
        /// because LoadLanguage never clears a value.
        /// </summary>
        public string ProfileUpgrading { get; set; }
        public string UpgradeSuccess { get; set; }
        public string UpgradeFailed { get; set; }
        public string ParamSaveSuccess { get; set; }
        public string ProfileSaveSuccess { get; set; }
        public string ParamSaveFile { get; set; }
        public string ProfileSaveFailed { get; set; }

        #endregion

        #region 打印任务错误信息
        /// <summary>
        /// The PrintError texts are filled by name only. Which error code selects which text is
        /// decided outside this class.
        /// </summary>
        public string PrintErrorNoError { get; set; }
        public string PrintErrorJason { get; set; }
        public string PrintErrorSln { get; set; }
        public string PrintErrorPh { get; set; }
        public string PrintErrorBoard { get; set; }
        public string PrintErrorYhmask { get; set; }

        public string PrintErrorMemory { get; set; }

        public string PrintErrorLink { get; set; }

        public string PrintErrorForce { get; set; }
        public string PrintErrorPrintDpi { get; set; }

        public string PrintErrorRange { get; set; }

        #endregion

        /// <summary>
        /// The WhiteSpace X, Y and Z texts are three separate elements; nothing here derives one
        /// from another.
        /// </summary>
        public string WhiteSpaceX { get; set; }

        public string WhiteSpaceY { get; set; }

        public string WhiteSpaceZ { get; set; }

        public string TitleTip { get; set; }

        public string SetSuccess { get; set; }

        public string SetFailed { get; set; }

        public string PasswordError { get; set; }

        /// <summary>
        /// Setting_SpotColor1 to Setting_SpotColor3 are separate names from Setting_SpotColor
        /// above, each needing its own element.
        /// </summary>
        public string Setting_ColorInk { get; set; }

        public string Setting_SpotColor1 { get; set; }

        public string Setting_SpotColor2 { get; set; }

        public string Setting_SpotColor3 { get; set; }

        public string Setting_RestartInfo { get; set; }

        #region 墨量统计

        /// <summary>
        /// The InkCost_ group holds only labels; any ink amounts or prices are computed elsewhere.
        /// </summary>
        public string InkCost_LargeDot { get; set; }

        public string InkCost_MidDot { get; set; }

        public string InkCost_SmallDot { get; set; }

        public string InkCost_NormalDot { get; set; }
        public string InkCost_Cost { get; set; }

        public string InkCost_TotalInk { get; set; }

        public string InkCost_AverageInk { get; set; }

        public string InkCost_PrintCnt { get; set; }

        public string InkCost_UnitPrice { get; set; }

        public string InkCost_TotalCost { get; set; }

        public string InkCost_Update { get; set; }

        #endregion

        #region 打印状态状态

        /// <summary>
        /// The PrintState_ texts are labels only, and this class keeps no printer state of its own.
        /// </summary>
        public string PrintState_Printing { get; set; }

        public string PrintState_PausePrint { get; set; }

        public string PrintState_WatingPrint { get; set; }

        public string PrintState_Washing { get; set; }

        public string PrintState_LeftMoving { get; set; }

        public string PrintState_RightMoving { get; set; }

        public string PrintState_UpMoving { get; set; }

        public string PrintState_DownMoving { get; set; }

        public string PrintState_OriginMoving { get; set; }

        public string PrintState_Offline { get; set; }

        public string PrintState_SelfCheck { get; set; }

        public string PrintState_XMove { get; set; }

        public string PrintState_YMove { get; set; }
        #endregion
        /// <summary>
        /// The Setting_ZAxis names here are compared character for character, so a name such as
        /// Setting_ZAxis_AtuoTest needs an element spelled exactly that way.
        /// </summary>
        public string Setting_InitialAndUpdate { get; set; }
        public string Setting_UpdateSoftware { get; set; }
        public string Setting_InitialIP { get; set; }
        public string Setting_ZAxisParam { get; set; }
        public string Setting_ZAxis_MaterialHeight { get; set; }
        public string Setting_ZAxis_Set { get; set; }
        public string Setting_ZAxis_StepDistance { get; set; }
        public string Setting_ZAxis_Rise { get; set; }
        public string Setting_ZAxis_Fall { get; set; }
        public string Setting_ZAxis_TestMode { get; set; }
        public string Setting_ZAxis_CurrPlace { get; set; }
        public string Setting_ZAxis_SetPlace { get; set; }
        public string Setting_ZAxis_XTestPlace { get; set; }
        public string Setting_ZAxis_XTestOffset { get; set; }
        public string Setting_ZAxis_YTestPlace { get; set; }
        public string Setting_ZAxis_YTestOffset { get; set; }
        public string Setting_ZAxis_ZTestPlace { get; set; }
        public string Setting_ZAxis_AtuoTest { get; set; }
        public string Setting_ZAxis_ZTestOffset { get; set; }
        public string Setting_YaxisParam { get; set; }
        /// <summary>
        /// Holds text from the language file like its neighbours, and nothing in this class stores
        /// a time in it.
        /// </summary>
        public string StartTime { get; set; }

        public string FinishTime { get; set; }

        public string Msg_NoUpdateBag { get; set; }

        public string Working_PrintTask { get; set; }

        public string Working_CancelTask { get; set; }

        public string Working_AboveTask { get; set; }

        public string Working_DeleteTask { get; set; }

        /// <summary>
        /// The plural Settings_ prefix belongs to the element name, so these do not match elements
        /// written with the singular Setting_ form.
        /// </summary>
        public string Settings_SpotColor { get; set; }

        public string Settings_WhiteInkBottom { get; set; }

        public string Settings_WhiteInkSurface { get; set; }

        public string Settings_CWC { get; set; }

        public string Settings_OnlyWhite { get; set; }

        public string Settings_OnlyColor { get; set; }

        public string Settings_Relief { get; set; }

        public string Settings_CAndVarnish { get; set; }

        public string Settings_CAndWhiteNoVarnish { get; set; }

        public string Settings_OnlyVarnish { get; set; }

        public string Settings_CWVarnish { get; set; }

        public string Settings_WhiteInkStack { get; set; }

        public string Settings_VarnishStack { get; set; }

        public string Settings_WhiteInkShrink { get; set; }

        public string Settings_AutoGenerateWhiteInk { get; set; }

        public string Settings_WhiteInkMode { get; set; }

        public string Settings_Mode_AllWhite { get; set; }

        public string Settings_Mode_CBWF { get; set; }
        public string Settings_Mode_BlankWhite { get; set; }
        public string Settings_Mode_RIPWhite { get; set; }
        public string Settings_Mode_RIPWhiteTil { get; set; }
        public string Settings_Mode_RIPMultiChannel { get; set; }

        public string Settings_OnlySoftGenWInk { get; set; }

        public string Settings_WhiteInkReduction { get; set; }

        public string Settings_VarnishReduction { get; set; }

        /// <summary>
        /// The UVSetting_ texts are filled by name only, with no link to the Advance_UV labels
        /// above.
        /// </summary>
        public string UVSetting_NearDistance { get; set; }

        public string UVSetting_FarDistance { get; set; }

        public string UVSetting_LeftToRight { get; set; }

        public string UVSetting_RightToLeft { get; set; }

        public string UVSetting_HExtendDistance { get; set; }

        public string UVSetting_VExtendDistance { get; set; }

        public string Settings_OfflineMode { get; set; }

        public string Settings_OfflineTip { get; set; }

        public string ZAxisHeightTipInfo { get; set; }

        public string Settings_WhiteChannel { get; set; }

        /// <summary>
        /// The last property; a new entry added after it is filled as soon as both XML files gain
        /// an element of the same name.
        /// </summary>
        public string Settings_OilChannel { get; set; }
    }
}
