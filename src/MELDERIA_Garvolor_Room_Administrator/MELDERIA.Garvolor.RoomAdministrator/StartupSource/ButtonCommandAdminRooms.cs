/*
 * Revit external command that opens a modal room administrator form and passes it the running
 * UIApplication. Any exception is shown in a dialog and reported to Revit as a failed command.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.Attributes;
using System.Windows.Forms;

namespace MELDERIA.Garvolor.RoomAdministrator
{
    /// <summary>
    /// With manual mode Revit opens no transaction for this command, so model edits made through
    /// the form must start their own.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    class ButtonCommandAdminRooms : IExternalCommand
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
                UIApplication uiapp = commandData.Application;
                UIDocument uidoc = uiapp.ActiveUIDocument;
                Document doc = uidoc.Document;
                Selection sel = uidoc.Selection;

                RoomAdministratorForm roomAdministratorForm = new RoomAdministratorForm();
                roomAdministratorForm.uiapp = uiapp;
                // Blocks until the form closes, so success is returned after the dialog ends,
                // whatever the user did.
                roomAdministratorForm.ShowDialog();

                return Result.Succeeded;
            }
            catch(Exception ex)
            {
                // Only the exception text is shown; the ref message parameter stays unset.
                TaskDialog.Show("Error", ex.Message);
                return Result.Failed;
            }
        }
    }
}
