/*
 * Starts the add-in on a fresh ribbon and checks what it registers on the Garvolor tab, then
 * presses the apply button against a model to see which elements change. xUnit builds a new
 * instance for each test, so each ribbon starts empty and every test runs its own OnStartup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Autodesk.Revit.UI;
using MELDERIA.Garvolor.RoomAdministrator;
using Xunit;

namespace RoomAdministrator.Tests
{
    public class RibbonTests
    {
        private readonly UIControlledApplication application = new UIControlledApplication();

        private IList<RibbonItem> Items()
        {
            // Single fails unless there is exactly one Garvolor panel, so every lookup also checks
            // that startup created it.
            return this.application.GetRibbonPanels("Garvolor").Single().GetItems();
        }

        [Fact]
        public void OnStartupAddsTheRoomTypesAndTheCommandsToTheGarvolorTab()
        {
            Assert.Equal(Result.Succeeded, new Startup().OnStartup(this.application));

            ComboBox comboBox = this.Items().OfType<ComboBox>().Single();
            Assert.Equal(new[]
            {
                "Kontor - Enskilt kontor - KO01", "Kontor - Kontorslandskap - KO02", "Möte - Mötesrum - MÖ01", "Pentry - Pentry - PE01",
                "WC - Toalett", "Förråd - Förråd - FÖ01", "Korridor - Korridor - KR01",
            }, comboBox.GetItems().Select(member => member.ItemText));

            PushButton[] buttons = this.Items().OfType<PushButton>().ToArray();
            Assert.Equal(new[] { "Tillämpa", "Administrera rum" }, buttons.Select(button => button.ItemText));
            foreach (PushButton button in buttons)
            {
                // Checks that the type Model.Press will instantiate is a command, without running
                // it.
                Assert.True(typeof(IExternalCommand).IsAssignableFrom(Assembly.LoadFrom(button.AssemblyName).GetType(button.ClassName)));
            }
        }

        [Fact]
        public void ApplyGivesTheSelectedRoomsTheChosenType()
        {
            new Startup().OnStartup(this.application);
            ComboBox comboBox = this.Items().OfType<ComboBox>().Single();
            // Index 5 is "Förråd - Förråd - FÖ01", the sixth of the seven entries checked in the
            // first test.
            comboBox.Current = comboBox.GetItems()[5];
            // Ids 1, 2 and 6 select rooms 101 and 102 and the door.
            UIApplication uiapp = Model.Open(Model.Lines, 1, 2, 6);

            Assert.Equal(Result.Succeeded, Model.Press(this.Items().OfType<PushButton>().Single(button => button.ItemText == "Tillämpa"), uiapp));

            Assert.Equal("Förråd;Förråd;FÖ01;Förråd;38.A;Förrådsrum", Model.Values(uiapp, 1));
            Assert.Equal("Förråd;Förråd;FÖ01;Förråd;38.A;Förrådsrum", Model.Values(uiapp, 2));
            // Room 103 was not selected and keeps its values; the door was selected and keeps its
            // empty ones, so only selected rooms change.
            Assert.Equal("Kontor;Öppet kontor;KO01;Kontor;32.A;Kontorsrum", Model.Values(uiapp, 3));
            Assert.Equal("Dörr;;;;;", Model.Values(uiapp, 6));
        }

        [Fact]
        public void ApplyWithNoRoomSelectedSaysSoAndChangesNothing()
        {
            new Startup().OnStartup(this.application);
            // Only the door is selected, so the selection holds no room.
            UIApplication uiapp = Model.Open(Model.Lines, 6);

            string shown = Model.Shown(() => Model.Press(this.Items().OfType<PushButton>().Single(button => button.ItemText == "Tillämpa"), uiapp));

            // Trim drops surrounding whitespace such as a trailing line ending.
            Assert.Equal("Error: Inga rum valda", shown.Trim());
            Assert.Equal("Kontor;Enskilt kontor;KO01;Kontor;32.A;Kontorsrum", Model.Values(uiapp, 1));
            Assert.Equal("Dörr;;;;;", Model.Values(uiapp, 6));
        }
    }
}
