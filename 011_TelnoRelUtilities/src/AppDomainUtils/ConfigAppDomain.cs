/*
 * Stores and reads process-wide settings as key-value pairs in the current AppDomain through
 * AppDomain.SetData and GetData, and wraps individual keys in named getters and setters. Every
 * getter goes through GetValue, which returns the stored value's ToString, or the caller's default
 * when the key is unset or the read throws. SetValue swallows any error. InitAppDomain writes the
 * language, help URL, product and sub-product keys that ApplicationData and the tool checks below
 * read later, so those readers depend on it having been called first.
 */
using TelnoRel.ProgressBar;
using TelnoRel.Utilities.Properties;
using System;
using System.IO;
using Ac.Gui.Controls;
using System.Windows.Forms;
using Application = System.AppDomain;
using TextBox = System.Windows.Controls.TextBox;
using ErrorEventArgs = System.IO.ErrorEventArgs;

namespace TelnoRel.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        /// <summary>
        /// Key names for the Smart Dock settings. They are mutable static fields, so each lookup
        /// uses whatever name was last assigned.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// Reads the LibraryPathFull key, which is a different key from the one
        /// SetComponentLibaryPath writes.
        /// </summary>
        public static String GetComponentLibaryPathToMetricOrImperial()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE71.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsE71.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static String GetComponentLibaryPath()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE71.LibraryPath", "");
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("TelnoRel.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }

        // TelnoRel.Domain.LibraryPath
        public static String GetComponentLibaryPathDomain()
        {

            try
            {
                return ConfigAppDomain.GetValue("TelnoRel.Domain.LibraryPath", "");
            }
            catch
            {
            }

            return "";
        }

        // Ac.Domain.DataFolderPath
        public static String GetComponentDataFolderPathDomain()
        {
            try
            {
                return ConfigAppDomain.GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// A failed write is ignored, so the key keeps its previous value and the caller is not
        /// told.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                System.AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// An unset key and a failed read both return defaulValue. A stored object comes back
        /// through ToString, so non-string values are returned in their text form.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                object value = System.AppDomain.CurrentDomain.GetData(code);
                if (value != null)
                {
                    return value.ToString();
                }
                return defaulValue;
            }
            catch
            {
            }
            return defaulValue;
        }

        public static bool IsSmartDocumentation()
        {
            // A match on either the general sub-product key or the CLT-specific one counts. The
            // comparison is exact and case-sensitive.
            if(ConfigAppDomain.GetValue("ApplicationData_SubProductE71", "") == "DOCUMENTATION")
            {
                return true;
            }
            if (ConfigAppDomain.GetValue("ApplicationData_SubProductE71CLT", "") == "DOCUMENTATION")
            {
                return true;
            }
            return false;            
        }

        public static bool IsWoodFramingClt()
        {
            // Only the exact sub-product values "CLT" and "OAK" count as wood framing.
            if (ConfigAppDomain.GetValue(
                "ApplicationData_SubProductE71", "") == "CLT" || ConfigAppDomain.GetValue(
                "ApplicationData_SubProductE71", "") == "OAK")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ApplicationData.GetFileName uses this check to switch to the static sub-product folder.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
            {
                return true;
            }
            if (IsSmartDocumentation())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Init the application domain constant valus for other taks
        /// </summary>
        /// <param name="LocalizationLanguage"></param>
        /// <param name="ApplicationData_ProductE71"></param>
        /// <param name="ApplicationData_SubProductE71"></param>
        /// <param name="HelpURL"></param>
        public static void InitAppDomain(string  LocalizationLanguage, string ApplicationData_ProductE71, string ApplicationData_SubProductE71, string HelpURL)
        {
            // ApplicationData later reads the product and sub-product written here to build paths.
            // SetValue never throws, so only Progress.HideCancelButton can skip the reset of the
            // active function, and its error is swallowed.
            try
            {
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE71.LocalizationLanguage", LocalizationLanguage);
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE71.HelpURL", HelpURL);
                ConfigAppDomain.SetValue("ApplicationData_ProductE71", ApplicationData_ProductE71);//AppDomain

                ConfigAppDomain.SetValue("ApplicationData_SubProductE71", ApplicationData_SubProductE71);//AppDomain

                Progress.HideCancelButton();

                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE71.ActiveFunction", "");
            }
            catch(Exception)
            {

            }
        }

        public static void InitAppDomain(string LocalizationLanguage,
            string ApplicationData_ProductE71,
            string ApplicationData_SubProductE71,
            string HelpURL,
            string ComponentDisplayName)
        {
            // The display name is set after the base initialisation and outside its try, so it is
            // written even if that block caught an error.
            InitAppDomain(LocalizationLanguage,
                ApplicationData_ProductE71,
                ApplicationData_SubProductE71,
                HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        /// <summary>
        /// Sets the displayed name of the tool.
        /// </summary>
        /// <param name="ComponentDisplayName">The displayed name of the tool, like CLT ELEMENTS, GLULAM COLUMNS etc.</param>
        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsE71.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsE71.ComponentName", componentName);
        }

        public static String GetComponentDisplayName()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE71.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsE71.ActiveFunction", value);
        }

        public static String GetActiveFunction()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE71.ActiveFunction", "");
        }

        public static String GetComponentName()
        {
            // Unlike the other getters, an unset component name falls back to "tools4revit".
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE71.ComponentName", "tools4revit");
        }

        /// <summary>
        /// Sets the displayed version of the tool.
        /// </summary>
        /// <param name="displayVersion">The displayed version.</param>
        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsE71.DisplayVersion", displayVersion);
        }

        /// <summary>
        /// Returns the displayed version of the tool.
        /// </summary>
        public static String GetDisplayVersion()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE71.DisplayVersion", "");
        }

        /// <summary>
        /// Sets the program data folder of the tool.
        /// </summary>
        /// <param name="programDataForlder">The program data folder.</param>
        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsE71.ProgramDataForlder", programDataForlder);
        }

        public static String GetComponentProgramDataForlder()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE71.ProgramDataForlder", "");
        }

        public static void ShowHelp()
        {
            try
            {
                // The URL comes from the key written by InitAppDomain, and any error from the
                // launcher is swallowed.
                string fileUrl = ConfigAppDomain.GetHelpUrl();
                if (fileUrl != null)
                {
                    HttpLinkLauncher.OpenLink(fileUrl);
                }
            }
            catch (Exception)
            {
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE71.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {
            }
        }

        public static String GetComponentLibraryUnitType()
        {
            try
            {
                return ConfigAppDomain.GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Looks up the component's AppGuid parameter and reads the key formed by its value plus
        /// "HelpUrl", so a value G gives the key "GHelpUrl". A missing or blank parameter, a blank
        /// stored URL, or any exception yields an empty string.
        /// </summary>
        public static string GetHelpAdress(Ac.Products.Component component)
        {
            try
            {
                Ac.Products.Parameter parameter = component.Parameters.Find(x => x.Key == "AppGuid");
                if (parameter != null && !string.IsNullOrWhiteSpace(parameter.Value))
                {
                    string helpAdr = GetValue(parameter.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(helpAdr))
                    {
                        return helpAdr;
                    }
                }
            }
            catch
            {
            }

            return string.Empty;
        }
        #region **************************** Smart Dock Accepting Parameters ********************************

        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // A null or blank language is stored as "en", which matches the default of
            // GetDesiredLanguage.
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }
            SetValue(ConfigAppDomain.DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return ConfigAppDomain.GetValue(ConfigAppDomain.DesiredLanguageDomainKey, defaultValue);
        }

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return ConfigAppDomain.GetValue(ConfigAppDomain.SmartDockVendorDomainKey, defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            // An unset panel name falls back to "TOOLS 4 BIM".
            return ConfigAppDomain.GetValue(ConfigAppDomain.SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }

        #endregion
    }
}
