// Stand-in for Autodesk Revit and its API (RevitAPIUI.dll): only the members that the add-in, the host and the tests call.
using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// Only two results exist in this stub, while Revit's Result also has Cancelled, so a command
    /// cannot report a cancellation here.
    /// </summary>
    public enum Result { Failed = -1, Succeeded = 0 }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application)
        {
            this.Application = application;
        }

        public UIApplication Application { get; }
    }

    public class UIApplication
    {
        public UIApplication(Document document)
        {
            this.ActiveUIDocument = new UIDocument(document);
        }

        public UIDocument ActiveUIDocument { get; }
    }

    public class UIDocument
    {
        internal UIDocument(Document document)
        {
            this.Document = document;
        }

        public Document Document { get; }

        public Autodesk.Revit.UI.Selection.Selection Selection { get; } = new Autodesk.Revit.UI.Selection.Selection();
    }

    public static class TaskDialog
    {
        /// <summary>
        /// Writes one console line and returns nothing. In Revit, Show opens a modal dialog and
        /// returns the button that closed it.
        /// </summary>
        public static void Show(string title, string mainInstruction)
        {
            Console.WriteLine(title + ": " + mainInstruction);
        }
    }

    public class UIControlledApplication
    {
        internal readonly Dictionary<string, List<RibbonPanel>> tabs = new Dictionary<string, List<RibbonPanel>>();

        public void CreateRibbonTab(string tabName)
        {
            this.tabs.Add(tabName, new List<RibbonPanel>());
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            RibbonPanel panel = new RibbonPanel(panelName);
            this.tabs[tabName].Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels(string tabName)
        {
            return this.tabs[tabName];
        }
    }

    public class RibbonPanel
    {
        private readonly List<RibbonItem> items = new List<RibbonItem>();

        internal RibbonPanel(string name)
        {
            this.Name = name;
        }

        public string Name { get; }

        public RibbonItem AddItem(RibbonItemData itemData)
        {
            RibbonItem item = itemData is PushButtonData buttonData ? new PushButton(buttonData) : (RibbonItem)new ComboBox((ComboBoxData)itemData);
            this.items.Add(item);
            return item;
        }

        /// <summary>
        /// Does nothing in this stub, unlike Revit, which draws a separator between the items added
        /// before and after it.
        /// </summary>
        public void AddSeparator()
        {
        }

        public IList<RibbonItem> GetItems()
        {
            return this.items;
        }
    }

    public class RibbonItemData
    {
        internal RibbonItemData(string name, string text)
        {
            this.Name = name;
            this.Text = text;
        }

        public string Name { get; }

        public string Text { get; }
    }

    public class ComboBoxData : RibbonItemData
    {
        public ComboBoxData(string name) : base(name, name)
        {
        }
    }

    public class ComboBoxMemberData : RibbonItemData
    {
        public ComboBoxMemberData(string name, string text) : base(name, text)
        {
        }
    }

    public class PushButtonData : RibbonItemData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text)
        {
            this.AssemblyName = assemblyName;
            this.ClassName = className;
        }

        public string AssemblyName { get; }

        public string ClassName { get; }
    }

    public class RibbonItem
    {
        internal RibbonItem(RibbonItemData itemData)
        {
            this.Name = itemData.Name;
            this.ItemText = itemData.Text;
        }

        public string Name { get; }

        public string ItemText { get; }

        public string ToolTip { get; set; }
    }

    public class ComboBoxMember : RibbonItem
    {
        internal ComboBoxMember(ComboBoxMemberData memberData) : base(memberData)
        {
        }
    }

    public class ComboBox : RibbonItem
    {
        private readonly List<ComboBoxMember> members = new List<ComboBoxMember>();

        internal ComboBox(ComboBoxData comboBoxData) : base(comboBoxData)
        {
        }

        // As in Revit, the first member added is the current one until another is chosen
        public ComboBoxMember Current { get; set; }

        public ComboBoxMember AddItem(ComboBoxMemberData memberData)
        {
            ComboBoxMember member = new ComboBoxMember(memberData);
            this.members.Add(member);
            if (this.Current == null)
            {
                this.Current = member;
            }
            return member;
        }

        public IList<ComboBoxMember> GetItems()
        {
            return this.members;
        }
    }

    public class PushButton : RibbonItem
    {
        internal PushButton(PushButtonData buttonData) : base(buttonData)
        {
            this.AssemblyName = buttonData.AssemblyName;
            this.ClassName = buttonData.ClassName;
        }

        public string AssemblyName { get; }

        public string ClassName { get; }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public class Selection
    {
        private List<ElementId> ids = new List<ElementId>();

        public ICollection<ElementId> GetElementIds()
        {
            return new List<ElementId>(this.ids);
        }

        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            this.ids = new List<ElementId>(elementIds);
        }
    }
}
