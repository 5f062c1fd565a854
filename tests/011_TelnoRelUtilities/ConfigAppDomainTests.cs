/*
 * Checks the static app domain settings: session values set by InitAppDomain, the sub-product
 * tests for the kind of tool, the desired language, help addresses and environment variables. The
 * values are static and shared across tests, so each test sets the values it reads before
 * asserting on them.
 */
using System;
using System.Collections.Generic;
using Ac.Products;
using TelnoRel.ProgressBar;
using TelnoRel.Tests.Helpers;
using TelnoRel.Utilities.AppDomainUtils;
using Xunit;

namespace TelnoRel.Tests.Utilities
{
    public class ConfigAppDomainTests
    {
        [Fact]
        public void InitAppDomainKeepsTheSessionValues()
        {
            using (new TempAppData())
            {
                ConfigAppDomain.SetActiveFunction("Walls");
                // InitAppDomain clears the active function set before it and hides the progress
                // cancel button, and the "CLT" sub-product marks the wood framing CLT tool.
                ConfigAppDomain.InitAppDomain("de", "TelnoRel", "CLT", "https://help.example/clt", "CLT ELEMENTS");

                Assert.Equal("https://help.example/clt", ConfigAppDomain.GetHelpUrl());
                Assert.Equal("CLT ELEMENTS", ConfigAppDomain.GetComponentDisplayName());
                Assert.Equal("", ConfigAppDomain.GetActiveFunction());
                Assert.False(Progress.IsCancelButtonVisible);
                Assert.True(ConfigAppDomain.IsWoodFramingClt());
                Assert.False(ConfigAppDomain.IsSmartDocumentation());
            }
        }

        [Fact]
        public void SubProductTellsTheKindOfTool()
        {
            using (new TempAppData())
            {
                ConfigAppDomain.InitAppDomain("en", "TelnoRel", "OAK", "");
                Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());

                // Config values set after init change the sub-product answers, as the assertions
                // below show.
                ConfigAppDomain.SetValue("ApplicationData_SubProductE71", "clt");
                Assert.False(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());

                ConfigAppDomain.SetValue("ApplicationData_SubProductE71CLT", "DOCUMENTATION");
                Assert.True(ConfigAppDomain.IsSmartDocumentation());
                Assert.False(ConfigAppDomain.IsWoodFramingClt());
            }
        }

        [Fact]
        public void BlankDesiredLanguageIsEnglish()
        {
            ConfigAppDomain.SetDesiredLanguage("fr");
            Assert.Equal("fr", ConfigAppDomain.GetDesiredLanguage());

            // Whitespace counts as blank, and a blank language yields "en" even when another
            // default is passed.
            ConfigAppDomain.SetDesiredLanguage(" ");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("xx"));
        }

        [Fact]
        public void HelpAddressIsFoundByTheComponentsAppGuid()
        {
            // The help address is stored under the AppGuid value followed by "HelpUrl"; a
            // component without that parameter, or null, gives an empty string.
            ConfigAppDomain.SetValue("3f2a-walls" + "HelpUrl", "https://help.example/walls");
            var component = new Component { Parameters = new List<Parameter> { new Parameter { Key = "AppGuid", Value = "3f2a-walls" } } };

            Assert.Equal("https://help.example/walls", ConfigAppDomain.GetHelpAdress(component));
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(new Component()));
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(null));
        }

        [Fact]
        public void EnvironmentVariablesAreGivenByName()
        {
            Environment.SetEnvironmentVariable("TELNOREL_TEST_VARIABLE", "on");

            Assert.Equal("on", EnviromentVariables.GetEnvironmentVariables()["TELNOREL_TEST_VARIABLE"]);
        }
    }
}
