/*
 * Creates and immediately discards one instance of each listed type, so that constructing it loads
 * the type's defining assembly and runs its static and instance constructors.
 */
using TelnoRel.Wpf.Common;
using TelnoRel.Wpf.Controls;
using TelnoRel.Wpf.Extensions;
using TelnoRel.Wpf.Styles;
using Ac.WpfControls;
using TelnoRel.TreeListViewControl;
using TelnoRel.HelpWindow;
using Microsoft.Xaml.Behaviors;

namespace TelnoRel.Wpf.Preload
{
    public static class Preloader
	{
		public static void Load()
		{
			// The full namespace is written out because two imported namespaces each define a
			// WpfStylesPreload type, and the bare name would be ambiguous.
			_ = new TelnoRel.Wpf.Extensions.WpfStylesPreload();
			// This name resolves to TelnoRel.Wpf.Styles.WpfStylesPreload through the enclosing
			// TelnoRel.Wpf namespace.
			_ = new Styles.WpfStylesPreload();
			_ = new TelnoRel.Wpf.Controls.Preload();
			_ = new TelnoRel.Wpf.Common.Preload();
			_ = new Ac.WpfControls.IntegerUpDown();
			_ = new TreeListViewCustom.TextChangedBehavior();
			_ = new ToolTipModlessWindow.HelpItem();
			_ = new Microsoft.Xaml.Behaviors.Media.PlaySoundAction();
		}
	}
}
