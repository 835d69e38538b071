/*
 * Holds the shared string names used by the bootstrapper and the helper: page visibility keys,
 * bundle variable and feature names, package ids, argument names and values, and product codes.
 * Other code refers to these values through Constants, so a value here must match the spelling
 * used by whatever reads it.
 */
namespace SnagitBA
{
    public static class Constants
    {
        /// <summary>
        /// The escaped backslash gives a two-level folder path with no drive or root.
        /// </summary>
        public const string DEFAULT_INSTALL_DIRECTORY = "ObsaDex\\Snagit 2018";

        //page control keys
        public const string MainPage_InstallVisible = "MainPage_InstallVisible";
        public const string MainPage_ModifyRepairUninstallVisible = "MainPage_ModifyRepairUninstallVisible";
        public const string MainPage_ProgressVisible = "MainPage_ProgressVisible";
        public const string MainPage_SnagitIsRunningVisible = "MainPage_SnagitIsRunningVisible";
        public const string MainPage_ErrorVisible = "MainPage_ErrorVisible";
        public const string MainPage_FinishedVisible = "MainPage_FinishedVisible";

        /// <summary>
        /// The Install_ and ModifyRepairUninstall_ keys switch panels inside those two pages, and
        /// like the MainPage_ keys each value equals its constant's name.
        /// </summary>
        public const string Install_InstallPanelVisible = "Install_InstallPanelVisible";
        public const string Install_OptionsPanelVisible = "Install_OptionsPanelVisible";

        public const string ModifyRepairUninstall_MainPageVisible = "ModifyRepairUninstall_MainPageVisible";
        public const string ModifyRepairUninstall_RemovePageVisible = "ModifyRepairUninstall_RemovePageVisible";
        public const string ModifyRepairUninstall_ModifyPageVisible = "ModifyRepairUninstall_ModifyPageVisible";

        //bootstrapper variables
        public const string INSTALLDIR = "INSTALLDIR";
        /// <summary>
        /// Bundle variable names; like INSTALLDIR above, each value is identical to its constant
        /// name.
        /// </summary>
        public const string SOLVOFEN_START_NOW = "SOLVOFEN_START_NOW";
        public const string SOLVOFEN_DESKTOP_LINK = "SOLVOFEN_DESKTOP_LINK";
        public const string SOLVOFEN_START_AUTO = "SOLVOFEN_START_AUTO";

        // Tudi
        public const string SOLVOFEN_DATA_STORE = "SOLVOFEN_DATA_STORE";
        public const string SOLVOFEN_TUDI_OPTIN = "SOLVOFEN_TUDI_OPTIN";
        
        //internal bundle state
        public const string SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE = "SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE";
        /// <summary>
        /// Values for the SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE variable declared above.
        /// </summary>
        public const string InternalState_Install = "Install";
        /// <summary>
        /// The five InternalState_ values are stored in SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE as the
        /// plain verb, not as the constant name.
        /// </summary>
        public const string InternalState_Uninstall = "Uninstall";
        public const string InternalState_Modify = "Modify";
        public const string InternalState_Repair = "Repair";
        public const string InternalState_Cancel = "Cancel";

        //features
        public const string SOLVOFEN_FEATURE_PRINTER = "SOLVOFEN_FEATURE_PRINTER";
        /// <summary>
        /// Variable names for the optional features; each value repeats its own constant name.
        /// </summary>
        public const string SOLVOFEN_FEATURE_EXPLORERMENU = "SOLVOFEN_FEATURE_EXPLORERMENU";
        public const string SOLVOFEN_FEATURE_WORDACCESSORY = "SOLVOFEN_FEATURE_WORDACCESSORY";
        public const string SOLVOFEN_FEATURE_EXCELACCESSORY = "SOLVOFEN_FEATURE_EXCELACCESSORY";
        public const string SOLVOFEN_FEATURE_POWERPOINTACCESSORY = "SOLVOFEN_FEATURE_POWERPOINTACCESSORY";
        public const string SOLVOFEN_FEATURE_SCREENCASTACCESSORY = "SOLVOFEN_FEATURE_SCREENCASTACCESSORY";
        public const string SOLVOFEN_FEATURE_CAMTASIASTUDIOACCESSORY = "SOLVOFEN_FEATURE_CAMTASIASTUDIOACCESSORY";
        public const string SOLVOFEN_FEATURE_YOUTUBEACCESSORY = "SOLVOFEN_FEATURE_YOUTUBEACCESSORY";
        public const string SOLVOFEN_FEATURE_GOOGLEDRIVEACCESSORY = "SOLVOFEN_FEATURE_GOOGLEDRIVEACCESSORY";
        public const string SOLVOFEN_FEATURE_DROPBOXACCESSORY = "SOLVOFEN_FEATURE_DROPBOXACCESSORY";
        public const string SOLVOFEN_FEATURE_ONEDRIVEFORBUSINESSACCESSORY = "SOLVOFEN_FEATURE_ONEDRIVEFORBUSINESSACCESSORY";
        public const string SOLVOFEN_FEATURE_ONENOTEACCESSORY = "SOLVOFEN_FEATURE_ONENOTEACCESSORY";
        public const string SOLVOFEN_FEATURE_RELAYACCESSORY = "SOLVOFEN_FEATURE_RELAYACCESSORY";

        public const string Images = "Images";

        /// <summary>
        /// Feature identifiers; unlike the variables above, several values differ from their
        /// constant names in spelling or abbreviation, so code should use the constants rather than
        /// retyping the strings.
        /// </summary>
        public const string SnagIt_Printer_Files = "SnagIt_Printer_Files";
        public const string SnagIt_Printer = "SnagIt_Printer";
        public const string Explorer_Menu_Extension = "Explorer_Menu_Extension";
        public const string Accessory_Word = "Accessory_Word";
        public const string Accessory_Excel = "Accessory_Excel";
        public const string Accessory_PowerPoint = "Accessory_PowerPoint";
        public const string Accessory_Screencast = "Accessory_Screeencast";
        public const string Accessory_CamtasiaStudio = "Accessory_CS";
        public const string Accessory_YouTube = "Accessory_Youtube";
        public const string Accessory_GoogleDrive = "Accessory_GoogleDrive";
        public const string Accessory_Dropbox = "Accessory_Dropbox";
        public const string Accessory_OneDriveForBusiness = "Accessory_OneDriveForBusiness";
        public const string Accessory_OneNote = "Accessory_OneNote";
        public const string Accessory_Relay = "Accessory_Relay";

        //other variables
        public static readonly string[] SnagitInstallerPackageId = new string[]
                                                                   {
                                                                       "SnagitInstallerX86",
                                                                       "SnagitInstallerX64"
                                                                   };

        /// <summary>
        /// Package id of the framework redistributable package in the bundle.
        /// </summary>
        public static string DotNetPackageId = "NetFx46Redist";

        /// <summary>
        /// Property name given to msiexec when older releases are removed.
        /// </summary>
        public const string UPGRADINGPRODUCTCODE = "UPGRADINGPRODUCTCODE";

        public const string UPGRADE_1 = "UPGRADE_1";

        /// <summary>
        /// Name of the helper's command-line argument, passed as ExtraStepsState=value.
        /// Program.Main removes earlier releases only for the value "install", and the comparison
        /// is case-sensitive.
        /// </summary>
        public const string ExtraStepsState = "ExtraStepsState";

        public const string ExtraStepsInstallState = "install";

        /// <summary>
        /// The uninstall and repair values sit alongside install, but Program.Main takes no action
        /// for them and exits with 0.
        /// </summary>
        public const string ExtraStepsUninstallState = "uninstall";

        public const string ExtraStepsRepairState = "repair";

        public const string FORCE_DOTNET_ALREADY_INSTALLED = "FORCE_DOTNET_ALREADY_INSTALLED";

        public const string ProgramFiles6432Folder = "ProgramFiles6432Folder";

        /// <summary>
        /// Code of the release being installed; RunMsiExecUninstall passes it as the
        /// UPGRADINGPRODUCTCODE value when removing an older release.
        /// </summary>
        public const string ProductCode = "{58E935EB-48D3-4E87-8A6A-12F226CC6C61}";

        /// <summary>
        /// This code and ProductCode18 are the earlier releases that the helper removes.
        /// </summary>
        public const string ProductCode18_0_1 = "{DEF9DFB5-AE3D-44E2-AEB9-52796F868A55}";

        /// <summary>
        /// The two older codes are listed in PreviousSnagitDetection.PreviousSnagitVersions, and
        /// each is removed only if its uninstall registry entry is present.
        /// </summary>
        public const string ProductCode18 = "{4B41B2EC-8221-46AE-A787-AE8737506065}";
    }
}
