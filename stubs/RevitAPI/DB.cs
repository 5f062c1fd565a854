// Stand-in for the Revit API (Autodesk.Revit.DB) of the host program, which is not here: a plain model of elements and a document, called members only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId : IEquatable<ElementId>
    {
        public ElementId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
        public bool Equals(ElementId other) => other is object && other.IntegerValue == IntegerValue;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString(CultureInfo.InvariantCulture);
        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }

    public class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double DistanceTo(XYZ other) => Math.Sqrt(Math.Pow(X - other.X, 2) + Math.Pow(Y - other.Y, 2) + Math.Pow(Z - other.Z, 2));
        public bool IsAlmostEqualTo(XYZ other) => DistanceTo(other) <= 1.0e-9;
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.000000000}, {1:0.000000000}, {2:0.000000000})", X, Y, Z);
    }

    public class Reference
    {
        public Reference(XYZ globalPoint) { GlobalPoint = globalPoint; }
        public XYZ GlobalPoint { get; }
    }

    public class ReferenceArray : IEnumerable<Reference>
    {
        private readonly List<Reference> _items = new List<Reference>();
        public int Size => _items.Count;
        public void Append(Reference reference) => _items.Add(reference);
        public IEnumerator<Reference> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class Curve
    {
        private readonly XYZ[] _ends;
        protected Curve(XYZ start, XYZ end) { _ends = new[] { start, end }; }
        public double Length => _ends[0].DistanceTo(_ends[1]);
        public XYZ GetEndPoint(int index) => _ends[index];
        public Reference GetEndPointReference(int index) => new Reference(_ends[index]);
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end) { }
        public static Line CreateBound(XYZ start, XYZ end) => new Line(start, end);
    }

    public class Location
    {
    }

    public class LocationCurve : Location
    {
        public LocationCurve(Curve curve) { Curve = curve; }
        public Curve Curve { get; }
    }

    public class Parameter
    {
        private readonly Element _owner;
        private object _value;
        internal Parameter(Element owner, string name) { _owner = owner; Name = name; }
        internal string Name { get; }
        public string AsString() => _value as string;
        public int AsInteger() => _value is int i ? i : 0;
        public bool Set(string value) => SetValue(value);
        public bool Set(int value) => SetValue(value);

        private bool SetValue(object value)
        {
            // As in Revit, a document may only be changed inside an open transaction.
            if (_owner.Document != null && !_owner.Document.IsModifiable)
                throw new InvalidOperationException("The document has no open transaction.");
            _value = value;
            return true;
        }
    }

    public class Element
    {
        private readonly List<Parameter> _parameters = new List<Parameter>();
        public ElementId Id { get; internal set; }
        public Document Document { get; internal set; }
        public string Name { get; set; }
        public Location Location { get; set; }
        public Parameter LookupParameter(string name) => _parameters.FirstOrDefault(p => p.Name == name);

        /// <summary>Stand-in only: in Revit a family defines its parameters.</summary>
        public Parameter AddParameter(string name)
        {
            var parameter = new Parameter(this, name);
            _parameters.Add(parameter);
            return parameter;
        }
    }

    public class ElementType : Element { }
    public class View : Element { }
    public class DimensionType : ElementType { }
    public class IndependentTag : Element { }
    public class DetailCurve : Element { }
    public class Family : Element { }

    public class FamilySymbol : ElementType
    {
        public Family Family { get; set; }
    }

    public class FamilyInstance : Element
    {
        public FamilySymbol Symbol { get; set; }
    }

    public class Dimension : Element
    {
        public View View { get; internal set; }
        public DimensionType DimensionType { get; internal set; }
        public Curve Curve { get; internal set; }
        public ReferenceArray References { get; internal set; }
        public double? Value { get; internal set; }
    }

    public enum TextAlignFlags
    {
    }

    public class Document
    {
        private readonly List<Element> _elements = new List<Element>();
        private int _nextId = 1;

        public Document() { Create = new Creation.Document(this); }
        public Creation.Document Create { get; }
        public bool IsModifiable => OpenTransaction != null;
        public View ActiveView { get; set; }
        internal Transaction OpenTransaction { get; set; }
        internal IEnumerable<Element> Elements => _elements;

        public Element GetElement(ElementId id) => _elements.FirstOrDefault(e => e.Id == id);

        /// <summary>Stand-in only: places an element in the document, as Revit does when a model is opened.</summary>
        public T AddElement<T>(T element) where T : Element
        {
            element.Id = new ElementId(_nextId++);
            element.Document = this;
            _elements.Add(element);
            return element;
        }
    }

    public class Transaction : IDisposable
    {
        private readonly Document _document;
        public Transaction(Document document, string name) { _document = document; Name = name; }
        public string Name { get; }

        public void Start()
        {
            if (_document.OpenTransaction != null)
                throw new InvalidOperationException("A transaction is already open.");
            _document.OpenTransaction = this;
        }

        /// <summary>
        /// Revit's Start, Commit and RollBack return a TransactionStatus, but here they return
        /// nothing.
        /// </summary>
        public void Commit() => End();
        /// <summary>
        /// RollBack here only closes the transaction, so parameter values and added elements stay,
        /// whereas Revit undoes every change made since Start.
        /// </summary>
        public void RollBack() => End();
        public void Dispose() { if (_document.OpenTransaction == this) End(); }
        private void End() => _document.OpenTransaction = null;
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;
        public FilteredElementCollector(Document document) { _elements = document.Elements; }

        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        public Element FirstElement() => _elements.FirstOrDefault();
        public IEnumerator<Element> GetEnumerator() => _elements.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Autodesk.Revit.Creation
{
    using Autodesk.Revit.DB;

    public class Document
    {
        private readonly DB.Document _document;
        internal Document(DB.Document document) { _document = document; }

        /// <summary>The value is the distance between the first and the last reference.</summary>
        public Dimension NewDimension(View view, Line line, ReferenceArray references, DimensionType dimensionType)
        {
            if (!_document.IsModifiable)
                throw new InvalidOperationException("The document has no open transaction.");
            // Revit measures along the given line and gives a null Value for a dimension with more
            // than two references. This stub ignores the line and always stores the straight
            // distance between the first and the last reference point.
            var points = references.Select(r => r.GlobalPoint).ToList();
            return _document.AddElement(new Dimension
            {
                View = view,
                Curve = line,
                References = references,
                DimensionType = dimensionType,
                Value = points.First().DistanceTo(points.Last())
            });
        }
    }
}
