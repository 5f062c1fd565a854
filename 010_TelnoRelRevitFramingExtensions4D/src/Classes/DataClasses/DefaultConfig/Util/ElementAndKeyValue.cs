/*
 * Pairs a Revit element with a KeyValue so both travel together as one object.
 */
using TelnoRel.ElementExtentions.StorageClasses;
using Autodesk.Revit.DB;

namespace TelnoRel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
	public class ElementAndKeyValue
	{
		public Element Element;
		public KeyValue KeyValue;

		/// <summary>
		/// Stores both references as passed, without null checks.
		/// </summary>
		public ElementAndKeyValue ( Element element , KeyValue keyValue )
		{
			Element = element;
			KeyValue = keyValue;
		}

	}
}
