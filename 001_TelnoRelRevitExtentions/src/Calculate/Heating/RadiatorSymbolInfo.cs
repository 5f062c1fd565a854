/*
 * Pairs a Revit family symbol with a power and a length value, and renders all three as one
 * semicolon-separated key=value string.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using System.Windows;

namespace TelnoRel.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;

        public RadiatorSymbolInfo(FamilySymbol symbol, double Power,double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }

        public override string ToString()
        {
            // The symbol must not be null here, since its Id is read. The doubles use the current
            // culture's number format, so the decimal separator can vary.
            return "symbolId=" + symbol.Id.ToString() + ";Power=" + Power.ToString() + ";Length="+ Length .ToString(); 
        }

    }
}
