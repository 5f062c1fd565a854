/*
 * Checks that after Preloader.Load the current application domain holds each of four named
 * libraries; other loaded assemblies are allowed, since only a superset is asked for.
 */
using System;
using System.Linq;
using TelnoRel.Wpf.Preload;
using Xunit;

namespace TelnoRel.Tests.WpfPreload
{
    public class PreloaderTests
    {
        [Fact]
        public void LoadsEachLibrary()
        {
            Preloader.Load();

            var loaded = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name).ToList();
            Assert.Superset(new[] { "TelnoRel.Wpf.Styles", "TelnoRel.Common", "Ac", "Microsoft.Xaml.Behaviors" }.ToHashSet(), loaded.ToHashSet());
        }
    }
}
