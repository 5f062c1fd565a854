/*
 * Resolves file and folder paths under the user's roaming application data folder, creates folders
 * that are missing, and handles a file already at the target path. It also reads and writes XML
 * objects and Revit library paths through those paths. The product folder name is read from the
 * AppDomain store through ConfigAppDomain.GetValue, and the resource value is used when nothing is
 * stored. Most helpers add a sub-product folder chosen the same way. These values are read on
 * every call, so whatever is stored in the AppDomain at the time of a call decides where files go.
 * FileExistsAction picks whether an existing file is kept, deleted, or sidestepped with a numbered
 * name.
 */
using TelnoRel.ProgressBar;
using TelnoRel.Utilities.Properties;
using TelnoRel.Utilities.SerializationUtils;
using System;
using System.IO;
using System.Windows;

namespace TelnoRel.Utilities.AppDomainUtils
{
    public class ApplicationData
    {
        /// <summary>
        /// How GetFileName, GetFileNameInFolder, GetFileNameInToolsFolder and GetFullPath treat a
        /// file already at the computed path. None returns the path unchanged and Delete removes
        /// the file. DeleteOrAddIndex tries to delete the file and switches to a numbered name only
        /// when the delete throws. AddIndex always moves on to the first free numbered name.
        /// </summary>
        public enum FileExistsAction
        {
            None,
            Delete,
            DeleteOrAddIndex,
            AddIndex
        }

        #region ****************************** Methods ******************************

        #region public

        #region public static

        /// <summary>
        /// Boolean form of GetFileName. True maps to Delete and false maps to None, so an existing
        /// file is either removed or left in place and is never renamed.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            if (DeleteIfExist)
            {
                return GetFileName(FileName, FileExistsAction.Delete);
            }
            else
            {
                return GetFileName(FileName, FileExistsAction.None);
            }
        }

        /// <summary>
        /// Boolean form of the tools-folder lookup, with the same mapping: true deletes an existing
        /// file and false keeps it.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            if (DeleteIfExist)
            {
                return GetFileNameInToolsFolder(FileName, FileExistsAction.Delete);
            }
            else
            {
                return GetFileNameInToolsFolder(FileName, FileExistsAction.None);
            }
        }

        /// <summary>
        /// Builds ApplicationData\product\sub-product without creating anything. Unlike
        /// GetFileName, this never reads the static-folder key used for wood framing and
        /// documentation tools.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            //http://msdn.microsoft.com/en-us/library/system.environment.getfolderpath.aspx

            string s_ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // The resource values are only defaults. A value stored in the AppDomain under the
            // matching key takes precedence over them.
            string TelnoRel = Resources.ApplicationData_ProductE71;
            string TelnoRel_SubProduct = Resources.ApplicationData_SubProductE71;

            string T4R_Domain = ConfigAppDomain.GetValue("ApplicationData_ProductE71", TelnoRel);
            string T4R_SubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductE71", TelnoRel_SubProduct);

            // This override is applied last, so when the ApplicationData_SubProductE71_HACK key is
            // set it wins over both the resource value and the ApplicationData_SubProductE71
            // value.
            T4R_SubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductE71_HACK", T4R_SubProduct);

            string t4r_localFolderPath = Path.Combine(T4R_Domain, T4R_SubProduct);

            string folder = Path.Combine(s_ApplicationDataFolder, t4r_localFolderPath);

            return folder;
        }

        /// <summary>
        /// Appends folderName to the product/sub-product folder and creates it by default. The path
        /// is returned whether or not it had to be created.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            //http://msdn.microsoft.com/en-us/library/system.environment.getfolderpath.aspx
            string f = Path.Combine(GetApplicationDataAndToolFolder(), folderName);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(f))
            {
                InputOutputUtilities.CreateDirectory(f);
            }
            return f;
        }

        /// <summary>
        /// Returns [Application Profile]\Tools 4 BIM\[subProductName]. If the folder does not exist it can be cerated.
        /// </summary>
        /// <param name="toolName">T4R OAK GENERIC, CLT...</param>
        /// <param name="createIfNotExist">Flag to create folder if not.</param>
        /// <returns></returns>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            //http://msdn.microsoft.com/en-us/library/system.environment.getfolderpath.aspx

            string s_ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string TelnoRel = Resources.ApplicationData_ProductE71;
            string T4R_Domain = ConfigAppDomain.GetValue("ApplicationData_ProductE71", TelnoRel);
            // The caller's toolName replaces the configured sub-product entirely, so neither the
            // _HACK key nor the static-folder key applies here.
            string T4R_SubProduct = toolName;

            string t4r_localFolderPath = Path.Combine(T4R_Domain, T4R_SubProduct);

            string folder = Path.Combine(s_ApplicationDataFolder, t4r_localFolderPath);

            // Creation is off by default here, unlike GetFolderInApplicationDataAndToolFolder.
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(folder))
            {
                InputOutputUtilities.CreateDirectory(folder);
            }

            return folder;
        }

        /// <summary>
        /// Returns [Application Profile]\[t4rName]\[toolWithVersionName].
        /// </summary>
        /// <param name="t4rName">Product folder name.</param>
        /// <param name="toolWithVersionName">Tool folder name with version.</param>
        /// <returns></returns>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            //http://msdn.microsoft.com/en-us/library/system.environment.getfolderpath.aspx

            string s_ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // Neither name goes through the AppDomain store, and nothing is created. For example,
            // t4rName "P" and toolWithVersionName "Tool 2" give ApplicationData\P\Tool 2.
            string folder = Path.Combine(s_ApplicationDataFolder, t4rName, toolWithVersionName);

            return folder;
        }

        /// <summary>
        /// Returns the product-level folder only, with no sub-product and no folder creation.
        /// </summary>
        public static string GetApplicationData()
        {
            //http://msdn.microsoft.com/en-us/library/system.environment.getfolderpath.aspx

            string s_ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string TelnoRel = Resources.ApplicationData_ProductE71;

            string T4R_Domain = ConfigAppDomain.GetValue("ApplicationData_ProductE71", TelnoRel);

            string folder = Path.Combine(s_ApplicationDataFolder, T4R_Domain);

            return folder;
        }

        /// <summary>
        /// Resolves a file under ApplicationData\product\sub-product, creates every missing folder,
        /// and then applies fileExistsAction. FileName may itself contain backslash-separated
        /// subfolders, and these become part of the folder that is created.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // The prepared name replaces the caller's string for every step below, including the
            // numbered names.
            FileName = StringUtils.PrepareFileName(FileName);
            string s_ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string sApplicationData = Resources.ApplicationData_ProductE71;

            string sApplicationDataSubProduct = Resources.ApplicationData_SubProductE71;

            string sConfigApplicationData = ConfigAppDomain.GetValue("ApplicationData_ProductE71", sApplicationData);
            string sConfigApplicationDataSubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductE71", sApplicationDataSubProduct);

            // For wood framing (CLT or OAK) and documentation tools, the sub-product comes from
            // the ApplicationData_SubProductE71StaticFolder key. When that key is unset, the
            // fallback is the resource value, not the ApplicationData_SubProductE71 value read
            // just above.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                sConfigApplicationDataSubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductE71StaticFolder", sApplicationDataSubProduct);
            }

            // The _HACK key is checked last and overrides every earlier choice of sub-product.
            sConfigApplicationDataSubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductE71_HACK", sConfigApplicationDataSubProduct);

            string p = Path.Combine(sConfigApplicationData, sConfigApplicationDataSubProduct);

            // Combining and then splitting again moves any subfolders in FileName into the folder
            // part. For example, product P, sub-product S and FileName "logs\a.xml" give p =
            // "P\S\logs" and the file name "a.xml".
            string FileName_Full = Path.Combine(p, FileName);
            string s_FileName_Only = Path.GetFileName(FileName_Full);
            p = Path.GetDirectoryName(FileName_Full);

            // p is relative at this point. Prefixing ApplicationData gives the absolute folder
            // that is checked and created.
            string p_ful = Path.Combine(s_ApplicationDataFolder, p);

            if (!Directory.Exists(p_ful))
            {
                // The relative path is split on backslashes only and rebuilt one segment at a time
                // from the ApplicationData root, creating each segment that is missing. For
                // "P\S\logs" this checks ApplicationData\P, then ApplicationData\P\S, then
                // ApplicationData\P\S\logs.
                string[] p_s = p.Split('\\');

                string p_s_ful = s_ApplicationDataFolder;
                for (int j = 0; j <= p_s.Length - 1; j++)
                {
                    p_s_ful = Path.Combine(p_s_ful, p_s[j]);
                    if (!Directory.Exists(p_s_ful))
                    {
                        Directory.CreateDirectory(p_s_ful);
                    }
                }
            }

            // The returned path is joined with a literal backslash rather than Path.Combine.
            string s_FileName_Full = p_ful + @"\" + s_FileName_Only;

            // With None, or when no file exists, the path is returned as it is.
            if (File.Exists(s_FileName_Full))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:

                        InputOutputUtilities.DeleteFile(s_FileName_Full);

                        break;
                    // The file is deleted when possible. Only when File.Delete throws, for example
                    // because the file is in use, does the code look for a numbered name.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(s_FileName_Full);
                        }
                        catch (Exception)
                        {
                            // Numbering starts at 1 and counts up until a name is free. For
                            // example, with report.xml locked and report1.xml present, the loop
                            // tries report1.xml and then returns report2.xml.
                            Int32 i = 1;
                            do
                            {
                                string FileName_Only = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                s_FileName_Full = Path.Combine(p_ful, FileName_Only);
                                i += 1;
                            }
                            while (File.Exists(s_FileName_Full));
                        }

                        break;
                    // AddIndex never deletes anything. An existing file always pushes the result
                    // to the first unused numbered name, so report.xml alone yields report1.xml.
                    case FileExistsAction.AddIndex:
                        Int32 index = 1;
                        do
                        {
                            string FileName_Only = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
                            s_FileName_Full = Path.Combine(p_ful, FileName_Only);
                            index += 1;
                        }
                        while (File.Exists(s_FileName_Full));
                        break;
                }
            }
            return s_FileName_Full;
        }

        /// <summary>
        /// Return full name for path in the user local folder and create the folders in the user local.
        /// An existing file is deleted when the action is Delete.
        /// </summary> 
        /// <param name="Folder"></param> 
        /// <param name="FileName"></param> 
        /// <param name="fileExistsAction"></param> 
        /// <returns></returns> 
        /// <remarks></remarks>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            // This helper uses the local, non-roaming application data folder instead of the
            // roaming one used elsewhere in this class.
            string localUserFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string p_ful = Path.Combine(localUserFolder, Folder);
            if (!Directory.Exists(p_ful))
            {
                // Folder may span several backslash-separated levels, and each missing level is
                // created in turn under the local folder.
                string[] p_s = Folder.Split('\\');

                string p_s_ful = localUserFolder;
                for (Int32 j = 0; j <= p_s.Length - 1; j++)
                {
                    p_s_ful += @"\" + p_s[j];
                    if (!Directory.Exists(p_s_ful))
                    {
                        Directory.CreateDirectory(p_s_ful);
                    }
                }
            }

            string s_FileName_Full = Path.Combine(p_ful, FileName);

            if (File.Exists(s_FileName_Full))
            {
                // Only Delete is handled here. None, DeleteOrAddIndex and AddIndex all return the
                // existing file's path unchanged.
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:

                        InputOutputUtilities.DeleteFile(s_FileName_Full);

                        break;
                }
            }
            return s_FileName_Full;
        }

        /// <summary>
        /// Folder is used as given with no application data root. When Folder is missing, it is
        /// created with the subfolders that FileName names before the file.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string p_ful = Folder;

            if (!Directory.Exists(p_ful))
            {
                // FileName is split on backslashes, and every segment except the last, which is
                // the file itself, is created under Folder. For example, FileName "sub\a.xml"
                // creates Folder and then Folder\sub.
                string[] p_s =FileName.Split('\\');

                string p_s_ful = Folder;
                Directory.CreateDirectory(p_s_ful);
                for (Int32 j = 0; j <= p_s.Length - 2; j++)
                {
                    p_s_ful += @"\" + p_s[j];
                    if (!Directory.Exists(p_s_ful))
                    {
                        Directory.CreateDirectory(p_s_ful);
                    }
                }
            }

            string s_FileName_Full = p_ful + @"\" + FileName;

            if (File.Exists(s_FileName_Full))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:

                        InputOutputUtilities.DeleteFile(s_FileName_Full);

                        break;
                    // Numbered names follow the same scheme as in GetFileName: the bare name, a
                    // counter starting at 1, then the extension.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(s_FileName_Full);
                        }
                        catch (Exception)
                        {
                            Int32 i = 1;
                            do
                            {
                                string FileName_Only = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                s_FileName_Full = Path.Combine(p_ful, FileName_Only);
                                i += 1;
                            }
                            while (File.Exists(s_FileName_Full));
                        }

                        break;
                    case FileExistsAction.AddIndex:
                        Int32 index = 1;
                        do
                        {
                            string FileName_Only = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
                            s_FileName_Full = Path.Combine(p_ful, FileName_Only);
                            index += 1;
                        }
                        while (File.Exists(s_FileName_Full));
                        break;
                }
            }
            return s_FileName_Full;
        }

        /// <summary>
        /// Returns only the product folder name, which is the stored ApplicationData_ProductE71
        /// value or its resource fallback.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string TelnoRel = Resources.ApplicationData_ProductE71;
            return ConfigAppDomain.GetValue("ApplicationData_ProductE71", TelnoRel);
        }

        /// <summary>
        /// Returns Folder\FolderName and creates each missing backslash-separated level of
        /// FolderName along the way. The path is returned whether or not those levels already
        /// existed.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string p_ful = Path.Combine(Folder, FolderName);

            if (!Directory.Exists(p_ful))
            {
                string[] p_s = (FolderName.Split('\\'));

                string p_s_ful = Folder;
                for (Int32 j = 0; j <= p_s.Length - 1; j++)
                {
                    p_s_ful += @"\" + p_s[j];
                    if (!Directory.Exists(p_s_ful))
                    {
                        Directory.CreateDirectory(p_s_ful);
                    }
                }
            }

            return p_ful;
        }

        /// <summary>
        /// Places the file directly in ApplicationData\product with no sub-product level, then
        /// applies the same existing-file actions as GetFileName. Unlike GetFileName, FileName is
        /// not split, so subfolders named in it are not created.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            string s_ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string TelnoRel = Resources.ApplicationData_ProductE71;
            string T4R_Domain = ConfigAppDomain.GetValue("ApplicationData_ProductE71", TelnoRel);

            string p = Path.Combine(s_ApplicationDataFolder, T4R_Domain);

            if (!Directory.Exists(p))
            {
                // The product name may contain backslashes, and each of its levels is created
                // under ApplicationData in turn.
                string[] p_s = T4R_Domain.Split('\\');

                string p_s_ful = s_ApplicationDataFolder;
                for (Int32 j = 0; j <= p_s.Length - 1; j++)
                {
                    p_s_ful += @"\" + p_s[j];
                    if (!Directory.Exists(p_s_ful))
                    {
                        Directory.CreateDirectory(p_s_ful);
                    }
                }
            }

            string s_FileName_Full = p + @"\" + FileName;

            if (File.Exists(s_FileName_Full))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:

                        InputOutputUtilities.DeleteFile(s_FileName_Full);

                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(s_FileName_Full);
                        }
                        catch (Exception)
                        {
                            Int32 i = 1;
                            do
                            {
                                string FileName_Only = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                s_FileName_Full = Path.Combine(p, FileName_Only);
                                i += 1;
                            }
                            while (File.Exists(s_FileName_Full));
                        }

                        break;
                    case FileExistsAction.AddIndex:
                        Int32 index = 1;
                        do
                        {
                            string FileName_Only = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
                            s_FileName_Full = Path.Combine(p, FileName_Only);
                            index += 1;
                        }
                        while (File.Exists(s_FileName_Full));
                        break;
                }
            }
            return s_FileName_Full;
        }

        /// <summary>
        /// Writes to the path from GetFileName. Passing true deletes any existing file first, so
        /// the object replaces it rather than going to a numbered name.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            string fullPath = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Same as the overload above, but uses the caller's product and sub-product folders
        /// instead of the stored ones. The folders are created level by level, and an existing file
        /// is deleted before writing.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string p = Path.Combine(productFolder, subProductFolder);

            string s_ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string p_ful = Path.Combine(s_ApplicationDataFolder, p);

            if (!Directory.Exists(p_ful))
            {
                string[] p_s = p.Split('\\');

                string p_s_ful = s_ApplicationDataFolder;
                for (Int32 j = 0; j <= p_s.Length - 1; j++)
                {
                    p_s_ful += @"\" + p_s[j];
                    if (!Directory.Exists(p_s_ful))
                    {
                        Directory.CreateDirectory(p_s_ful);
                    }
                }
            }

            // GetFullPath does no folder work, which is why the folders are created just above.
            string s_FileName_Full = GetFullPath(p_ful, sFileName, FileExistsAction.Delete);

            Serializer.SerializeXml(oSerializationObject, s_FileName_Full);
        }

        /// <summary>
        /// Resolving the path also creates the product/sub-product folders if they are missing.
        /// </summary>
        public static void DeleteFile(string sFileName)
        {
            string s_FileName_Full = GetFileName(sFileName, true);
            InputOutputUtilities.DeleteFile(s_FileName_Full);
        }

        /// <summary>
        /// Returns de serialized object from a file in the application data folder, or null if the file does not exist.
        /// </summary> 
        /// <param name="oSerializationClass"></param> 
        /// <param name="sFileName"></param> 
        /// <returns></returns> 
        /// <remarks></remarks>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // Even this read goes through GetFileName, so missing folders get created. Passing
            // false matters here because true would delete the file before it could be read.
            string fullPath = GetFileName(sFileName, false);
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, false);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns de serialized object from a file in the given product folder, or null if the file does not exist.
        /// </summary> 
        /// <param name="oSerializationClass"></param> 
        /// <param name="sFileName"></param> 
        /// <param name="productFolder"></param>
        /// <param name="subProductFolder"></param>
        /// <returns></returns> 
        /// <remarks></remarks>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            // Unlike the overload above, nothing is created, and a missing folder simply leads to
            // a null result.
            string p = Path.Combine(productFolder, subProductFolder);
            string s_ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string p_ful = Path.Combine(s_ApplicationDataFolder, p);
            string fullPath = GetFullPath(p_ful, sFileName, FileExistsAction.None);
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, false);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns path to file without chnge file of folder.
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="productFolder"></param>
        /// <param name="subProductFolder"></param>
        /// <returns></returns>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string p = Path.Combine(productFolder, subProductFolder);
            string s_ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string p_ful = Path.Combine(s_ApplicationDataFolder, p);
            // None leaves an existing file untouched, so this only builds the path.
            return GetFullPath(p_ful, sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// Returns path to file in the folder, handling an existing file according to the action.
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="FileName"></param>
        /// <param name="fileExistsAction"></param>
        /// <returns></returns>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            // The folder and name are joined with a literal backslash, and no folder is created.
            // The existing-file action applies only to a file already present at that path.
            string s_FileName_Full = folder + @"\" + FileName;

            if (File.Exists(s_FileName_Full))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:

                        InputOutputUtilities.DeleteFile(s_FileName_Full);

                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(s_FileName_Full);
                        }
                        catch (Exception)
                        {
                            Int32 i = 1;
                            do
                            {
                                string FileName_Only = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                s_FileName_Full = Path.Combine(folder, FileName_Only);
                                i += 1;
                            }
                            while (File.Exists(s_FileName_Full));
                        }

                        break;
                    case FileExistsAction.AddIndex:
                        Int32 index = 1;
                        do
                        {
                            string FileName_Only = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
                            s_FileName_Full = Path.Combine(folder, FileName_Only);
                            index += 1;
                        }
                        while (File.Exists(s_FileName_Full));
                        break;
                }
            }
            return s_FileName_Full;
        }

        /// <summary>
        /// Tests write access by creating, writing and deleting a probe file, and any exception
        /// during the probe gives false. Unlike the path helpers, this method takes the folder
        /// names straight from resources and ignores the AppDomain store.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string applicationDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string p = Path.Combine(Resources.ApplicationData_ProductE71, Resources.ApplicationData_SubProductE71);

            string folder = Path.Combine(applicationDataFolder, p);
            string testFile = folder + @"\test_Permissions.txt";

            if (Directory.Exists(folder))
            {
                try
                {
                    // FileMode.Create overwrites a probe file left behind by an earlier run
                    // instead of failing.
                    using (FileStream fs = new FileStream(testFile, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    File.Delete(testFile);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                // When the product/sub-product folder does not exist, the probe goes into the
                // ApplicationData root instead. A true result then says nothing about that
                // subfolder.
                testFile = applicationDataFolder + @"\test_Permissions.txt";

                try
                {
                    using (FileStream fs = new FileStream(testFile, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("sometext");
                        }
                    }
                    File.Delete(testFile);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Probes the given folder. A folder that does not exist returns true without any write
        /// attempt.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string testFile = folder + @"\test_Permissions.txt";

            if (Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(testFile, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    File.Delete(testFile);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region public static new logika

        /// <summary>
        /// Returns de serialized object from a file in the application data folder, or null if the file 
        /// does not exist, or cannot be read and catchExceptions is true.
        /// </summary> 
        /// <param name="oSerializationClass"></param> 
        /// <param name="sFileName"></param> 
        /// <param name="catchExceptions"></param>
        /// <returns></returns> 
        /// <remarks></remarks>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            // The when filter catches exceptions only when catchExceptions is true. Otherwise they
            // propagate unchanged, including failures from path resolution and folder creation.
            try
            {
                string fullPath = GetFileName(sFileName, false);
                if (File.Exists(fullPath))
                {
                    return Serializer.DeserializeXml(oSerializationClass, fullPath, false, false);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }

        /// <summary> 
        /// Returns de serialized object from a file. 
        /// </summary> 
        /// <param name="oSerializationClass"></param> 
        /// <param name="fullPath"></param> 
        /// <returns></returns> 
        /// <remarks></remarks>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            // Reads exactly the path given, with no application data resolution, and passes the
            // flag through to Serializer as its last argument.
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            else
            {
                return null;
            }
        }

        /// <summary> 
        /// Returns path to file 
        /// </summary> 
        /// <param name="sFileName"></param> 
        /// <returns></returns> 
        /// <remarks></remarks>
        public static string GetFilePath(string sFileName)
        {
            // Passing false keeps any existing file in place, but missing folders are still
            // created.
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Copies a file in the application data folder to a new name and deletes the original.
        /// </summary>
        /// <param name="pathOld">current file name</param>
        /// <param name="pathNew">new file name</param>
        public static void RenameFile(string pathOld, string pathNew)
        {
            // Any failure is passed on to the caller. If the copy fails, the original stays. If the
            // delete fails, both files are left.
            string url = GetFileName(pathOld, false);
            // The copy overwrites a file already at the new name rather than deleting it first, so
            // that file stays when the old one is missing.
            string url2 = GetFileName(pathNew, false);
            File.Copy(url, url2, true);
            File.Delete(url);
        }

        /// <summary>
        /// Serializes object and saves given file
        /// </summary>
        /// <param name="oSerializationObject"></param>
        /// <param name="fullPath"></param>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Serializes object and saves given file
        /// </summary>
        /// <param name="oSerializationObject"></param>
        /// <param name="fullPath"></param>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            // When the file exists, its creation and last-write times are read before anything
            // touches it. The object is then serialized to a temporary name, those times are set
            // on the temporary file, and the temporary file is copied over the original and
            // removed.
            if (System.IO.File.Exists(fullPath))
            {
                try
                {
                    string temporaryPath = TelnoRel.Utilities.FileUtils.FileNameUtils.GetFileTempName(fullPath);
                    System.DateTime lastTime = FileUtils.FileInfoUtils.GetLastWriteTime(fullPath);
                    System.DateTime lastCreateTime = FileUtils.FileInfoUtils.GetCreationTime(fullPath);

                    Serializer.SerializeXml(oSerializationObject, temporaryPath);

                    FileUtils.FileInfoUtils.SetCreationTime(temporaryPath, lastCreateTime);
                    FileUtils.FileInfoUtils.SetLastWriteTime(temporaryPath, lastTime);
                    InputOutputUtilities.CopyFile(temporaryPath, fullPath);
                    InputOutputUtilities.DeleteFile(temporaryPath);
                }
                catch
                {
                    // Any failure in those steps falls back to writing straight to fullPath. The
                    // data is still saved, but the original dates are not kept.
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                // A file that does not exist yet has no dates to keep, so it is written directly.
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// For inserting and geting catalog data in appdata
        /// </summary>
        /// <param name="productFolder"></param>
        /// <param name="subProductFolder"></param>
        /// <returns></returns>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            // Only joins ApplicationData, product and sub-product; nothing is created.
            string p = Path.Combine(productFolder, subProductFolder);
            string s_ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string p_ful = Path.Combine(s_ApplicationDataFolder, p);
            return p_ful;
        }

        /// <summary>
        /// Every exception from the delete is swallowed, so callers get no sign of failure.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                File.Delete(fullPath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies document with specified name to T4R shared folders.
        /// </summary>
        /// <param name="sourceFullFileName">source file location to be copied from</param>
        /// <param name="destinationFileName">destination file location to be copied to</param>
        /// <returns>Local path</returns>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // The copy overwrites any existing file at the destination rather than deleting it
            // first, so that file stays when the source is missing.
            string path = GetFileName(destinationFileName, false);
            // The path lookup above sits outside the try, so its errors still propagate. A failed
            // copy, such as one with a missing source, returns an empty string, which callers must
            // check for.
            try
            {
                File.Copy(sourceFullFileName, path, true);

                return path;
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Adds or replaces a library path of the Revit application.
        /// </summary>
        /// <param name="application">Target application</param>
        /// <param name="displayName">Display name of the library path</param>
        /// <param name="libraryPath">Library path</param>
        public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
            // Removing first clears the bare name and its "T4B " and "T4R " prefixed forms, and
            // then the paths are read again.
            ApplicationData.RemoveFromLibraryPath(application, displayName);

            System.Collections.Generic.IDictionary<string, string> d = application.ControlledApplication.GetLibraryPaths();

            // Entries written by this method always carry the "T4B " prefix.
            displayName = "T4B " + displayName;

            // If the prefixed key is still present with a different path, it is replaced and the
            // dictionary saved; with the same path nothing is written. Either way, the method
            // returns right after the match without continuing the enumeration.
            foreach (System.Collections.Generic.KeyValuePair<string, string> item in d)
            {
                if (item.Key.Equals(displayName))
                {
                    if (!item.Value.Equals(libraryPath))
                    {
                        d.Remove(item);
                        d.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(d);
                    }
                    return;
                }
            }
            // When no key matched, the new entry is added and the whole dictionary is saved back.
            d.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(d);
        }

        public static void RemoveLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
        }

        /// <summary>
        /// Removes the library path stored under the plain display name and under its "T4B " and
        /// "T4R " prefixed forms. The dictionary is saved only when at least one entry was removed,
        /// and any error is swallowed.
        /// </summary>
        public static void RemoveFromLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName)
        {
            try
            {
                System.Collections.Generic.IDictionary<string, string> d = application.ControlledApplication.GetLibraryPaths();

                string allias = "T4B " + displayName;

                bool changed = false;
                if (d.ContainsKey(displayName))
                {
                    d.Remove(displayName);
                    changed = true;
                }
                if (d.ContainsKey(allias))
                {
                    d.Remove(allias);
                    changed = true;
                }
                allias = "T4R " + displayName;
                if (d.ContainsKey(allias))
                {
                    d.Remove(allias);
                    changed = true;
                }

                if (changed)
                {
                    application.ControlledApplication.SetLibraryPaths(d);
                }
            }
            catch
            {
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
