/*
 * Adds the add-in's two push buttons to a given ribbon panel. Each button is tied to a command
 * class in the running assembly by that class's full name.
 */
using System.Reflection;

using Autodesk.Revit.UI;

namespace MELDERIA.Garvolor.RoomAdministrator
{
    public partial class Startup
    {
        private void AddApplyPushButton(RibbonPanel ribbonPanel)
        {
            // Revit finds the command by this string, not by a type reference. Renaming or moving
            // ButtonCommandDropdown therefore breaks the button without any compile error.
            PushButtonData buttonData = new PushButtonData("applyButton", "Tillämpa", Assembly.GetExecutingAssembly().Location, "MELDERIA.Garvolor.RoomAdministrator.ButtonCommandDropdown");
            ribbonPanel.AddItem(buttonData);
        }

        private void AddAdminRoomsPushButton(RibbonPanel ribbonPanel)
        {
            PushButtonData buttonData = new PushButtonData("adminRoomsButton", "Administrera rum", Assembly.GetExecutingAssembly().Location, "MELDERIA.Garvolor.RoomAdministrator.ButtonCommandAdminRooms");
            ribbonPanel.AddItem(buttonData);
        }
    }
}
