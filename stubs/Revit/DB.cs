// Stand-in for Autodesk Revit and its API (RevitAPI.dll): only the members that the add-in, the host and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual }

    public enum RegenerationOption { Manual }

    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode) { }
    }

    public class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption option) { }
    }
}

namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory { INVALID = -1, OST_Rooms = -2000160 }

    public class ElementId
    {
        private readonly long value;

        public ElementId(long value)
        {
            this.value = value;
        }

        public override bool Equals(object obj)
        {
            return obj is ElementId other && other.value == this.value;
        }

        public override int GetHashCode()
        {
            return this.value.GetHashCode();
        }

        public override string ToString()
        {
            return this.value.ToString();
        }
    }

    public class Parameter
    {
        internal readonly string name;
        private readonly Document document;
        private string value;

        internal Parameter(Document document, string name, string value)
        {
            this.document = document;
            this.name = name;
            this.value = value;
        }

        public string AsString()
        {
            return this.value;
        }

        /// <summary>
        /// Every parameter here holds text, and once a transaction is open Set stores any string
        /// and returns true. In Revit, a parameter's storage type and read-only state can also make
        /// Set fail.
        /// </summary>
        public bool Set(string value)
        {
            if (!this.document.modifiable)
            {
                throw new InvalidOperationException("Attempt to modify the model outside of a transaction.");
            }
            this.value = value;
            return true;
        }
    }

    public class Element
    {
        internal readonly string kind;
        internal readonly BuiltInCategory category;
        internal readonly List<Parameter> parameters = new List<Parameter>();

        internal Element(ElementId id, string kind, BuiltInCategory category)
        {
            this.Id = id;
            this.kind = kind;
            this.category = category;
        }

        public ElementId Id { get; }

        public Parameter LookupParameter(string name)
        {
            return this.parameters.Find(p => p.name == name);
        }
    }

    public class ElementSet
    {
    }

    public class Document
    {
        internal readonly List<Element> elements = new List<Element>();
        internal bool modifiable;

        // A model from the lines of a text file: a header "Kind;NAME;NAME;...", then an element a line, ids 1, 2, 3...
        public Document(IList<string> lines)
        {
            string[] names = lines[0].Split(';');
            for (int row = 1; row < lines.Count; row++)
            {
                string[] cells = lines[row].Split(';');
                ElementId id = new ElementId(row);
                Element e = cells[0] == "Room" ? new Architecture.Room(id) : new Element(id, cells[0], BuiltInCategory.INVALID);
                for (int column = 1; column < cells.Length && column < names.Length; column++)
                {
                    e.parameters.Add(new Parameter(this, names[column], cells[column]));
                }
                this.elements.Add(e);
            }
        }

        public Element GetElement(ElementId id)
        {
            return this.elements.Find(e => e.Id.Equals(id));
        }
    }

    public class Transaction : IDisposable
    {
        private readonly Document document;

        public Transaction(Document document, string name)
        {
            this.document = document;
        }

        public void Start()
        {
            this.document.modifiable = true;
        }

        public void Commit()
        {
            this.document.modifiable = false;
        }

        /// <summary>
        /// Disposing only clears the open flag, so values set in a transaction that was never
        /// committed stay in this stub's model. In Revit, disposing a started but uncommitted
        /// transaction rolls its changes back.
        /// </summary>
        public void Dispose()
        {
            this.document.modifiable = false;
        }
    }

    public class FilteredElementCollector
    {
        private readonly Document document;
        private BuiltInCategory category;

        public FilteredElementCollector(Document document)
        {
            this.document = document;
        }

        public FilteredElementCollector OfCategory(BuiltInCategory category)
        {
            this.category = category;
            return this;
        }

        public ICollection<ElementId> ToElementIds()
        {
            return this.document.elements.Where(e => e.category == this.category).Select(e => e.Id).ToList();
        }
    }
}

namespace Autodesk.Revit.DB.Architecture
{
    public class Room : Element
    {
        internal Room(ElementId id) : base(id, "Room", BuiltInCategory.OST_Rooms)
        {
        }
    }
}
