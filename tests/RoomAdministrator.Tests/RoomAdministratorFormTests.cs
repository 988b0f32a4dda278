/*
 * Opens the room form without blocking, over a test model, and reads its grid back as room numbers
 * followed by the columns shown in red. The tests check how loading, the red-rooms filter, marking
 * and applying change both the list and the model. xUnit calls Dispose after each test, which
 * disposes the form that test opened.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.UI;
using MELDERIA.Garvolor.RoomAdministrator;
using Xunit;

namespace RoomAdministrator.Tests
{
    public class RoomAdministratorFormTests : IDisposable
    {
        private RoomAdministratorForm form;

        // As ButtonCommandAdminRooms opens it, but without blocking the test
        private void Show(UIApplication uiapp)
        {
            this.form = new RoomAdministratorForm();
            // Set before Show, since showing loads the rooms from this application, as the last
            // test's failure during Show bears out.
            this.form.uiapp = uiapp;
            this.form.Show();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches nested controls too, and Single requires exactly one match.
            return (T)this.form.Controls.Find(name, true).Single();
        }

        // Each visible row: its number, then the columns whose text is red
        private IEnumerable<string> Rows()
        {
            return this.Find<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().Where(row => row.Visible).Select(row =>
                row.Cells[1].Value + ":" + string.Concat(new[] { 1, 2, 3, 4 }.Where(column => row.Cells[column].Style.ForeColor == Color.Red)));
        }

        private void Mark(string buttonName, params int[] rows)
        {
            DataGridView grid = this.Find<DataGridView>("dataGridView1");
            // Clearing first makes each call select only the rows it is given.
            grid.ClearSelection();
            foreach (int row in rows)
            {
                // Row indexes count hidden rows too, so 1 and 2 are rooms 102 and 103 even while
                // 101 is filtered out.
                grid.Rows[row].Cells[0].Selected = true;
            }
            this.Find<Button>(buttonName).PerformClick();
        }

        public void Dispose()
        {
            this.form.Dispose();
        }

        [Fact]
        public void LoadListsTheRoomsAndMarksWhatIsWrong()
        {
            this.Show(Model.Open(Model.Lines));

            Assert.Equal("Kontor - Enskilt kontor - KO01", this.form.comboBox1.Text);
            Assert.Equal(new[] { "101:", "102:12", "103:13", "104:14", "105:1" }, this.Rows());

            this.form.Dispose();
            // With ids 1, 4 and 6 selected, only the selected rooms are listed, and the door gets
            // no row.
            this.Show(Model.Open(Model.Lines, 1, 4, 6));

            Assert.Equal(new[] { "101:", "104:14" }, this.Rows());
        }

        [Fact]
        public void FilterMarkAndApply()
        {
            UIApplication uiapp = Model.Open(Model.Lines);
            this.Show(uiapp);

            this.Find<CheckBox>("checkBoxRedRooms").Checked = true;
            Assert.Equal(new[] { "102:12", "103:13", "104:14", "105:1" }, this.Rows());

            this.Mark("buttonMark", 1, 2);
            // Only room 102 stays marked.
            this.Mark("buttonUnmark", 2);
            this.form.comboBox1.SelectedIndex = 5;
            this.Find<Button>("buttonApply").PerformClick();

            Assert.Equal("Kontor;Enskilt kontor;KO01;Kontor;32.A;Kontorsrum", Model.Values(uiapp, 1));
            Assert.Equal("Förråd;Förråd;FÖ01;Förråd;38.A;Förrådsrum", Model.Values(uiapp, 2));
            Assert.Equal("Kontor;Öppet kontor;KO01;Kontor;32.A;Kontorsrum", Model.Values(uiapp, 3));
            Assert.Equal("Möte;Mötesrum;MÖ01;Kontor;32.B;Sammanträdesrum", Model.Values(uiapp, 4));
            // Rooms 104 and 105 were not marked but are expected to change as well, to MÖ01 and to
            // 35.C and Pentry.
            Assert.Equal("Pentry;Pentry;PE01;Personalutrymme;35.C;Pentry", Model.Values(uiapp, 5));
            Assert.Equal(new[] { "103:13" }, this.Rows());
        }

        [Fact]
        public void RoomsWithoutTheGarvolorParametersCloseTheForm()
        {
            // A model whose header lacks the Garvolor columns.
            string shown = Model.Shown(() => this.Show(Model.Open(new[] { "Kind;Number;Name", "Room;201;Kontor" })));

            Assert.Equal("Error: Misslyckades med att läsa in rumsinformation", shown.Trim());
            Assert.True(this.form.IsDisposed);
        }
    }
}
