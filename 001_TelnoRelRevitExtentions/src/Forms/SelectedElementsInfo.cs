/*
 * Holds a Revit element's id, insertion point and host, plus optional facing and hand orientation
 * vectors and a rotation value, as a mutable record with no logic of its own.
 */
using Autodesk.Revit.DB;

namespace TelnoRel.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
	{
		private ElementId _id;
		private XYZ _insertionPoint;
		private Autodesk.Revit.DB.Element _host;
		private XYZ _facingOrientation;
		private XYZ _handOrientation;
		private double _rotation;

		public XYZ HandOrientation
		{
			get => _handOrientation;
			set => _handOrientation = value;
		}
		public XYZ FacingOrientation
		{
			get { return _facingOrientation; }
			set { _facingOrientation = value; }
		}
		public double Rotation
		{
			get { return _rotation; }
			set { _rotation = value; }
		}
		public Autodesk.Revit.DB.Element Host
		{
			get => _host;
			set => _host = value;
		}
		/// <summary>
		/// With this overload, facing and hand orientation stay null and rotation stays 0 until
		/// they are set through their properties.
		/// </summary>
		public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Autodesk.Revit.DB.Element host)

		{
			_id = id;
			_insertionPoint = insertionPoint;
			_host = host;
		}
		/// <summary>
		/// Sets every field; note that the argument order is facing, rotation, then hand
		/// orientation.
		/// </summary>
		public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Autodesk.Revit.DB.Element host, XYZ facing,double rotation, XYZ handOrientation)

		{
			_id = id;
			_insertionPoint = insertionPoint;
			_host = host;
			_facingOrientation = facing;
			_rotation = rotation;
			_handOrientation = handOrientation;
		}

		public XYZ InsertionPoint
		{
			get => _insertionPoint;
			set => _insertionPoint = value;
		}

		public ElementId Id
		{
			get => _id;
			set => _id = value;
		}
	}

}
