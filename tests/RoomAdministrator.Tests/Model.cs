/*
 * Builds a test model from semicolon lines and drives the add-in as Revit would. Open selects
 * elements in the model, Press runs a ribbon button's command, Values reads parameters back, and
 * Shown captures console output. The tests address rows by id in line order, from 1 for room 101
 * to 6 for the door.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RoomAdministrator.Tests
{
    // A document as the tests' Revit opens it, and the add-in's commands run as Revit runs them
    static class Model
    {
        /// <summary>
        /// The header names the columns, and each following line is one element; an empty field
        /// leaves that parameter empty, as on the door.
        /// </summary>
        public static readonly string[] Lines =
        {
            "Kind;Number;Name;Garvolor_Rumsbenamning;Garvolor_Typrum;Garvolor_Lokalkategori;Garvolor_BSABs;Garvolor_BSABs_Benamning",
            "Room;101;Kontor;Enskilt kontor;KO01;Kontor;32.A;Kontorsrum",
            "Room;102;Lager;Lager;LA01;Förråd;38.A;Förrådsrum",
            "Room;103;Kontor;Öppet kontor;KO01;Kontor;32.A;Kontorsrum",
            "Room;104;Möte;Mötesrum;MÖ09;Kontor;32.B;Sammanträdesrum",
            "Room;105;Pentry;Pentry;PE01;Personalutrymme;36.X;Kök",
            "Door;D1;Dörr;;;;;",
        };

        public static UIApplication Open(string[] lines, params long[] selected)
        {
            UIApplication uiapp = new UIApplication(new Document(lines));
            uiapp.ActiveUIDocument.Selection.SetElementIds(selected.Select(id => new ElementId(id)).ToList());
            return uiapp;
        }

        // Name and the five Garvolor parameters, as in a line of the model
        public static string Values(UIApplication uiapp, long id)
        {
            Element e = uiapp.ActiveUIDocument.Document.GetElement(new ElementId(id));
            // Skip(2) drops Kind and Number, so id 1 gives "Kontor;Enskilt
            // kontor;KO01;Kontor;32.A;Kontorsrum" and the door gives "Dörr;;;;;".
            return string.Join(";", Lines[0].Split(';').Skip(2).Select(name => e.LookupParameter(name).AsString()));
        }

        public static Result Press(PushButton button, UIApplication uiapp)
        {
            // The command is resolved from the button's own assembly and class names, so pressing
            // also exercises the ribbon's wiring.
            IExternalCommand command = (IExternalCommand)Assembly.LoadFrom(button.AssemblyName).CreateInstance(button.ClassName);
            string message = "";
            return command.Execute(new ExternalCommandData(uiapp), ref message, new ElementSet());
        }

        public static string Shown(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                // This runs in finally so that an action which throws cannot leave later tests
                // writing into this writer.
                Console.SetOut(console);
            }
            return output.ToString();
        }
    }
}
