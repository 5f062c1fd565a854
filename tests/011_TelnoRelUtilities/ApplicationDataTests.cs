/*
 * Checks the application data helpers that build file paths under the product and sub-product
 * folders, decide what to do when a file already exists, and store settings as XML. TempAppData
 * points application data at a temporary folder for each test, PathOf builds expected paths inside
 * it, and Normal brings returned paths into the same form for comparison. The sub-product folder
 * is chosen from app domain config values, and the library path helpers edit the Revit
 * application's named library paths.
 */
using System;
using System.IO;
using Autodesk.Revit.UI;
using TelnoRel.Tests.Helpers;
using TelnoRel.Utilities.AppDomainUtils;
using Xunit;
using FileExistsAction = TelnoRel.Utilities.AppDomainUtils.ApplicationData.FileExistsAction;

namespace TelnoRel.Tests.Utilities
{
    public class ApplicationDataTests
    {
        /// <summary>
        /// Minimal public type with a settable property, for the XML round trips.
        /// </summary>
        public class Settings
        {
            public string Name { get; set; }
        }

        private static string Normal(string path) => TempAppData.Normal(path);

        [Fact]
        public void FileNameLiesUnderProductAndSubProductFolders()
        {
            using (var data = new TempAppData())
            {
                // Angle brackets are dropped from the name, so "wall<1>.xml" becomes "wall1.xml",
                // and the Common folder is created if missing.
                string path = ApplicationData.GetFileName("wall<1>.xml", false);

                Assert.Equal(data.PathOf("TelnoRel", "Common", "wall1.xml"), Normal(path));
                Assert.True(Directory.Exists(data.PathOf("TelnoRel", "Common")));
            }
        }

        [Fact]
        public void ExistingFileIsKeptDeletedOrIndexed()
        {
            using (var data = new TempAppData())
            {
                string first = ApplicationData.GetFileName("a.xml", FileExistsAction.None);
                File.WriteAllText(first, "");

                // With None an existing file is kept and the same path is returned.
                Assert.Equal(first, ApplicationData.GetFileName("a.xml", FileExistsAction.None));
                Assert.True(File.Exists(first));
                // AddIndex skips taken names: a1.xml while only a.xml exists, then a2.xml once
                // a1.xml exists too.
                Assert.Equal(data.PathOf("TelnoRel", "Common", "a1.xml"), Normal(ApplicationData.GetFileName("a.xml", FileExistsAction.AddIndex)));
                File.WriteAllText(data.PathOf("TelnoRel", "Common", "a1.xml"), "");
                Assert.Equal(data.PathOf("TelnoRel", "Common", "a2.xml"), Normal(ApplicationData.GetFileName("a.xml", FileExistsAction.AddIndex)));

                // DeleteOrAddIndex deletes the existing file and returns the original path;
                // passing true deletes it in the same way.
                Assert.Equal(first, ApplicationData.GetFileName("a.xml", FileExistsAction.DeleteOrAddIndex));
                Assert.False(File.Exists(first));
                File.WriteAllText(first, "");
                ApplicationData.GetFileName("a.xml", true);
                Assert.False(File.Exists(first));
            }
        }

        [Fact]
        public void FileInAMissingFolderCanBeWritten()
        {
            using (var data = new TempAppData())
            {
                // The relative folder "Walls" is created under the given base folder, so the file
                // can be written straight away.
                string path = ApplicationData.GetFileNameInFolder(@"Walls\a.xml", data.PathOf("Exports"), FileExistsAction.None);
                File.WriteAllText(path, "");

                Assert.Equal(data.PathOf("Exports", "Walls", "a.xml"), Normal(path));
                Assert.True(File.Exists(path));
            }
        }

        [Fact]
        public void StaticFolderAndHackKeysChooseTheSubProductFolder()
        {
            using (var data = new TempAppData())
            {
                // A sub-product value of "CLT" on its own still gives the Common folder.
                ConfigAppDomain.SetValue("ApplicationData_SubProductE71", "CLT");
                Assert.Equal(data.PathOf("TelnoRel", "Common", "a.xml"), Normal(ApplicationData.GetFileName("a.xml", false)));

                // The StaticFolder key names the folder, and the _HACK key then overrides it; the
                // tool folder follows the same choice.
                ConfigAppDomain.SetValue("ApplicationData_SubProductE71StaticFolder", "Static");
                Assert.Equal(data.PathOf("TelnoRel", "Static", "a.xml"), Normal(ApplicationData.GetFileName("a.xml", false)));

                ConfigAppDomain.SetValue("ApplicationData_SubProductE71_HACK", "Hack");
                Assert.Equal(data.PathOf("TelnoRel", "Hack", "a.xml"), Normal(ApplicationData.GetFileName("a.xml", false)));
                Assert.Equal(data.PathOf("TelnoRel", "Hack"), Normal(ApplicationData.GetApplicationDataAndToolFolder()));
            }
        }

        [Fact]
        public void SettingsRoundTripThroughXmlFiles()
        {
            using (new TempAppData())
            {
                // The extra arguments put the second "settings.xml" in a separate location, so the
                // two files do not overwrite each other.
                ApplicationData.SerializeXml(new Settings { Name = "Walls" }, "settings.xml");
                ApplicationData.SerializeXml(new Settings { Name = "Roofs" }, "settings.xml", "Vendor", "Roofs");

                Assert.Equal("Walls", ((Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml")).Name);
                Assert.Equal("Roofs", ((Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml", "Vendor", "Roofs")).Name);
                // A missing file gives null rather than an exception, with or without the extra
                // flag, and when read by full path too.
                Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "missing.xml"));
                Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "missing.xml", true));
                Assert.Null(ApplicationData.DeserializeXmlFromPath(typeof(Settings), "/nonexistent/settings.xml"));
            }
        }

        [Fact]
        public void FilesAreRenamedAndCopiedIn()
        {
            using (var data = new TempAppData())
            {
                ApplicationData.SerializeXml(new Settings { Name = "Walls" }, "old.xml");
                ApplicationData.RenameFile("old.xml", "new.xml");

                Assert.False(File.Exists(data.PathOf("TelnoRel", "Common", "old.xml")));
                Assert.Equal("Walls", ((Settings)ApplicationData.DeserializeXml(typeof(Settings), "new.xml")).Name);
                // Renaming a missing file throws FileNotFoundException and leaves the existing
                // target unchanged.
                Assert.Throws<FileNotFoundException>(() => ApplicationData.RenameFile("old.xml", "new.xml"));
                Assert.Equal("Walls", ((Settings)ApplicationData.DeserializeXml(typeof(Settings), "new.xml")).Name);

                // Copying returns the new path in the Common folder; a missing source returns an
                // empty string and the earlier copy stays.
                string copied = ApplicationData.CopyFile2IsolatedStorage(data.PathOf("TelnoRel", "Common", "new.xml"), "copy.xml");
                Assert.Equal(data.PathOf("TelnoRel", "Common", "copy.xml"), Normal(copied));
                Assert.True(File.Exists(copied));
                Assert.Equal("", ApplicationData.CopyFile2IsolatedStorage(data.PathOf("missing.xml"), "copy.xml"));
                Assert.True(File.Exists(copied));
            }
        }

        [Fact]
        public void RewrittenFileKeepsItsDates()
        {
            using (var data = new TempAppData())
            {
                string path = data.PathOf("kept.xml");
                ApplicationData.SerializeXmlWithPath(new Settings { Name = "Old" }, path);
                var lastWrite = new DateTime(2020, 5, 1, 8, 0, 0);
                // The last-write time is set by hand so the test can see whether the rewrite keeps
                // it.
                File.SetLastWriteTime(path, lastWrite);

                // The content is replaced, the last-write time is put back, and no extra file is
                // left in the folder.
                ApplicationData.SerializeXmlWithPreservedDates(new Settings { Name = "New" }, path);

                Assert.Equal("New", ((Settings)ApplicationData.DeserializeXmlFromPath(typeof(Settings), path)).Name);
                Assert.Equal(lastWrite, File.GetLastWriteTime(path));
                Assert.Single(Directory.GetFiles(data.Folder));
            }
        }

        [Fact]
        public void WritePermissionIsTestedWithAFile()
        {
            using (var data = new TempAppData())
            {
                // Write access is confirmed for the default folder, an existing folder and one not
                // yet created, and refused for /proc.
                Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder());
                Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder(data.Folder));
                Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder(data.PathOf("absent")));
                Assert.False(ApplicationData.CheckWritePermissionsInApplicationDataFolder("/proc"));
                // The checks leave no files behind in the folder.
                Assert.Empty(Directory.GetFiles(data.Folder));
            }
        }

        [Fact]
        public void LibraryPathIsSetUnderItsAliasAndRemoved()
        {
            // The Revit application holds library paths as a name-to-path dictionary.
            var application = new UIControlledApplication();
            application.ControlledApplication.SetLibraryPaths(new System.Collections.Generic.Dictionary<string, string>
            {
                ["Doors"] = "/old", ["T4R Doors"] = "/older", ["Windows"] = "/windows"
            });

            // Setting "Doors" removes both the "Doors" and "T4R Doors" entries and adds the new
            // path under "T4B Doors", leaving other names alone.
            ApplicationData.SetLibraryPaths(application, "Doors", "/library/doors");
            var paths = application.ControlledApplication.GetLibraryPaths();
            Assert.Equal(new[] { "T4B Doors", "Windows" }, new System.Collections.Generic.SortedSet<string>(paths.Keys));
            Assert.Equal("/library/doors", paths["T4B Doors"]);

            // Removing by the same name deletes the "T4B Doors" entry.
            ApplicationData.RemoveFromLibraryPath(application, "Doors");
            Assert.Equal(new[] { "Windows" }, application.ControlledApplication.GetLibraryPaths().Keys);
        }
    }
}
