/*
 * At Revit startup, loads the room definitions and builds a ribbon tab and panel holding a combo
 * box, push buttons from AddApplyPushButton, and AddAdminRoomsPushButton. Each combo member gets a
 * fresh guid as its name, and guidToRoomInfo maps that guid back to its definition. cBox and
 * guidToRoomInfo are static, so ButtonCommandDropdown can read the chosen item and call
 * ApplyButton_clicked, which writes all six room parameters of that definition to the selected
 * rooms in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace MELDERIA.Garvolor.RoomAdministrator
{
    [TransactionAttribute(TransactionMode.Manual)]
    public partial class Startup : IExternalApplication
    {
        private UIApplication application;
        List<RoomInfo> roomDefinitions = new List<RoomInfo>();
        public static ComboBox cBox;
        /// <summary>
        /// The guids are created anew at each startup, so these keys are valid only for the current
        /// session.
        /// </summary>
        public static Dictionary<string, RoomInfo> guidToRoomInfo = new Dictionary<string, RoomInfo>();

        /// <summary>
        /// An unknown guid throws here before any transaction starts; the calling command catches
        /// it and shows a dialog.
        /// </summary>
        public static void ApplyButton_clicked(UIApplication application, string guid)
        {
            RoomInfo roomInfo = guidToRoomInfo[guid];

            UIDocument uidoc = application.ActiveUIDocument;
            Document doc = uidoc.Document;
            ICollection<ElementId> ids = uidoc.Selection.GetElementIds();

            bool any_selected = false;
            using (Transaction trans = new Transaction(doc, "change lookup parameter"))
            {
                trans.Start();
                foreach (ElementId id in ids)
                {
                    try
                    {
                        Element e = doc.GetElement(id);
                        if (e is Autodesk.Revit.DB.Architecture.Room)
                        {
                            // This is set before the writes, so a room whose parameter writes fail
                            // still counts as selected.
                            any_selected = true;
                            e.LookupParameter("Name").Set(roomInfo.name);
                            e.LookupParameter("Garvolor_Rumsbenamning").Set(roomInfo.description);
                            e.LookupParameter("Garvolor_Typrum").Set(roomInfo.pts);
                            e.LookupParameter("Garvolor_Lokalkategori").Set(roomInfo.lokalkategori);
                            e.LookupParameter("Garvolor_BSABs").Set(roomInfo.bsabs);
                            e.LookupParameter("Garvolor_BSABs_Benamning").Set(roomInfo.bsabs_benamning);
                        }
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
                trans.Commit();
            }

            // The message appears after the commit, and only when the selection held no Room
            // element.
            if (!any_selected)
            {
                TaskDialog.Show("Error", "Inga rum valda");
            }

        }
        public Result OnStartup(UIControlledApplication application)
        {
            bool with_combo_box = true;
            try
            {
                roomDefinitions = Util.GetRoomDefinitions();

                string tabName = "Garvolor";
                application.CreateRibbonTab(tabName);
                RibbonPanel ribbonPanel = application.CreateRibbonPanel(tabName, "Garvolor");
                if (with_combo_box)
                {
                    ComboBoxData combo_data = new ComboBoxData("comboBox");
                    cBox = ribbonPanel.AddItem(combo_data) as ComboBox;
                    cBox.ToolTip = "Välj en rumstyp";

                    foreach (RoomInfo roomInfo in roomDefinitions)
                    {
                        // A fresh guid per item keeps member names unique even when two
                        // definitions produce the same label.
                        string guid = System.Guid.NewGuid().ToString();
                        string item_name;
                        // Uses the same label format as the form's combo box: the pts part is
                        // added only when pts is not empty.
                        if (roomInfo.pts == "") {
                            item_name = roomInfo.name + " - " + roomInfo.description;
                        }
                        else {
                            item_name = roomInfo.name + " - " + roomInfo.description + " - " + roomInfo.pts;
                        }
                        ComboBoxMemberData item = new ComboBoxMemberData(guid, item_name);
                        guidToRoomInfo[guid] = roomInfo;
                        cBox.AddItem(item);
                    }

                    AddApplyPushButton(ribbonPanel);
                    ribbonPanel.AddSeparator();
                }

                AddAdminRoomsPushButton(ribbonPanel);
            }
            catch (Exception ex)
            {
                TaskDialog.Show("Error", ex.Message + ex.StackTrace);
                return Result.Failed;
            }

            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }
    }
}
