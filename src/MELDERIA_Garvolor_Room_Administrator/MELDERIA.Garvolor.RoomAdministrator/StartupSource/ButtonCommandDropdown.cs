/*
 * Ribbon command that takes the item currently chosen in Startup's static ribbon combo box and
 * passes its key to Startup.ApplyButton_clicked, which writes that definition to the selected
 * rooms. Any exception is shown in a dialog and reported as Failed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;

namespace MELDERIA.Garvolor.RoomAdministrator
{
    [TransactionAttribute(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    class ButtonCommandDropdown : IExternalCommand
    {
        private Dictionary<string, RoomInfo> d = new Dictionary<string, RoomInfo>();
        
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Execute(commandData);
        }

        private Result Execute(ExternalCommandData commandData)
        {
            try
            {
                // The member's Name is the guid that OnStartup stored as the key in
                // guidToRoomInfo.
                string guid = Startup.cBox.Current.Name;

                Startup.ApplyButton_clicked(commandData.Application, guid);
                
                return Result.Succeeded;
            }
            catch (Exception ex)
            {
                TaskDialog.Show("Error", ex.Message + ex.StackTrace);
                return Result.Failed;
            }
        }
    }
}
