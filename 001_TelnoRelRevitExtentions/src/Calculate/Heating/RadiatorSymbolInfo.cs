using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using TelnoRel.GlobalConstants;
using Autodesk.Revit.DB.Plumbing;
using TelnoRel.Revit.Extentions.Calculate.Syoki;
using TelnoRel.MepUtils.PipingSystems;
using TelnoRel.Wpf.CustomForms.Forms.Windows;
using TelnoRel.Wpf.CustomForms.Forms;
using TelnoRel.Wpf.CustomForms;
using TelnoRel.Wpf.Styles.WindowsStyle.Global;
using System.Windows;
using TelnoRel.Common;
using TelnoRel.Wpf.CustomForms.Forms.Pages;
using TelnoRel.Revit.Extentions.Calculate.Piping;
using TelnoRel.Wpf.CustomForms.MvvM.Models;
using TelnoRel.GeometryAnalyzer;
using TelnoRel.Wpf.JewelryBottonsLib.UI.UserControls.MagicControls;
using TelnoRel.Wpf.JewelryBottonsLib.UI.UserControls.MagicWindowControl;
using TelnoRel.Wpf.Extensions;
using System.Windows.Jewelry.Controls;
using TelnoRel.Geometry.Misc.BuildIn.Primitive;
using TelnoRel.Wpf.CustomForms.MVVM;
using TelnoRel.Wpf.CustomForms.Export;
using TelnoRel.Wpf.CustomForms.Export.Contents;
using TelnoRel.BimTreeCore.TreeView.BimMep;
using TelnoRel.BimCore;
using TelnoRel.Revit.Extentions.NamingRule;
using TelnoRel.Revit.ExcelReader;
using TelnoRel.ProgressBar;

namespace TelnoRel.Revit.Extentions.Calculate.Heating
{
    /// <summary>
    /// Pairs a family type with its heat output and length so candidates can be compared and chosen
    /// by output and size.
    /// </summary>
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;

        /// <summary>
        /// Stores the arguments as given, with no checks; a null symbol or a negative Power or
        /// Length is accepted.
        /// </summary>
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power,double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }

        public override string ToString()
        {
            // symbol must be non-null: a null symbol throws here when Id is read. Power and Length
            // use the current culture's number format, so the decimal separator can differ between
            // machines.
            return "symbolId=" + symbol.Id.ToString() + ";Power=" + Power.ToString() + ";Length="+ Length .ToString(); 
        }

    }
}
