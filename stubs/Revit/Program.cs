// Stand-in for Autodesk Revit and its API, the host program: loads an add-in from its .addin manifest, opens a
// text model as the active document, prints the ribbon and takes typed commands (list, select, choose, press, quit).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Revit
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            XElement addIn = XDocument.Load(args[0]).Root.Element("AddIn");
            string folder = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            // As Revit does, the add-in's own dependencies are found in its folder
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string path = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(path) ? Assembly.LoadFrom(path) : null;
            };
            Assembly assembly = Assembly.LoadFrom(Path.Combine(folder, addIn.Element("Assembly").Value));
            IExternalApplication application = (IExternalApplication)assembly.CreateInstance(addIn.Element("FullClassName").Value);
            UIControlledApplication controlledApplication = new UIControlledApplication();
            Console.WriteLine("OnStartup: " + application.OnStartup(controlledApplication));

            Document document = new Document(File.ReadAllLines(args[1]));
            UIApplication uiapp = new UIApplication(document);
            List<RibbonItem> items = new List<RibbonItem>();
            foreach (string tab in controlledApplication.tabs.Keys)
            {
                foreach (RibbonPanel panel in controlledApplication.GetRibbonPanels(tab))
                {
                    Console.WriteLine("Tab " + tab + ", panel " + panel.Name + ":");
                    foreach (RibbonItem item in panel.GetItems())
                    {
                        Console.WriteLine("  " + item.GetType().Name + " " + item.ItemText);
                        if (item is ComboBox comboBox)
                        {
                            IList<ComboBoxMember> members = comboBox.GetItems();
                            for (int i = 0; i < members.Count; i++)
                            {
                                Console.WriteLine("    " + i + ": " + members[i].ItemText);
                            }
                        }
                    }
                    items.AddRange(panel.GetItems());
                }
            }

            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                string rest = line.Trim().Substring(words.Length > 0 ? words[0].Length : 0).Trim();
                try
                {
                    if (words.Length == 0)
                    {
                        continue;
                    }
                    else if (words[0] == "list")
                    {
                        List(document);
                    }
                    else if (words[0] == "select")
                    {
                        uiapp.ActiveUIDocument.Selection.SetElementIds(words.Skip(1).Select(word => new ElementId(long.Parse(word))).ToList());
                    }
                    else if (words[0] == "choose")
                    {
                        ComboBox comboBox = items.OfType<ComboBox>().First();
                        comboBox.Current = comboBox.GetItems()[int.Parse(rest)];
                    }
                    else if (words[0] == "press")
                    {
                        PushButton button = items.OfType<PushButton>().First(b => b.ItemText == rest);
                        IExternalCommand command = (IExternalCommand)Assembly.LoadFrom(button.AssemblyName).CreateInstance(button.ClassName);
                        string message = "";
                        // The message the command may set and the element set are dropped here.
                        // Revit, unlike this stub, shows that message to the user when a command
                        // does not succeed.
                        Console.WriteLine(button.ItemText + ": " + command.Execute(new ExternalCommandData(uiapp), ref message, new ElementSet()));
                        List(document);
                    }
                    else
                    {
                        Console.WriteLine("Unknown command: " + words[0]);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Revit: " + ex.Message);
                }
            }
            Console.WriteLine("OnShutdown: " + application.OnShutdown(controlledApplication));
        }

        private static void List(Document document)
        {
            foreach (Element e in document.elements)
            {
                Console.WriteLine(e.Id + " " + e.kind + ": " + string.Join("; ", e.parameters.Select(p => p.name + "=" + p.AsString())));
            }
        }
    }
}
