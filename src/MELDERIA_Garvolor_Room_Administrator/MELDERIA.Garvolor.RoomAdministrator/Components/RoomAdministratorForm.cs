/*
 * Lets the user check and correct the room parameters of the active Revit document against the
 * definitions from Util.GetRoomDefinitions. On load the form fills the combo box with those
 * definitions and calls FillGridView, which lists the selected rooms, or every room when none is
 * selected. FillGridView marks mismatching cells in red and records a fix for each mismatched row
 * that matches exactly one definition. Apply then writes those fixes to unchecked rows and writes
 * the combo box's definition to checked rows, each in its own transaction. The two row maps are
 * keyed by the hidden index column and rebuilt on every fill, and uiapp must be set before the
 * form loads.
 */
namespace MELDERIA.Garvolor.RoomAdministrator
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;

    public partial class RoomAdministratorForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Keys are combo item positions as strings ("0", "1", ...), added in the same order as the
        /// items, so Apply can look up comboBox1.SelectedIndex.ToString() here.
        /// </summary>
        private Dictionary<string, RoomInfo> indexToRoomInfo = new Dictionary<string, RoomInfo>();
        /// <summary>
        /// Replaced on Load and used as the reference list by GoodRoomNames, RoomsWithName and
        /// GetUniqueNameToDescription.
        /// </summary>
        public List<RoomInfo> roomDefinitions = new List<RoomInfo>();

        /// <summary>
        /// Rebuilt on every FillGridView from the names of the listed rooms, so a name shared by
        /// several rooms is stored once.
        /// </summary>
        private HashSet<string> selectedRoomNames; // unique names

        /// <summary>
        /// Keyed by the string in the hidden index column (cell 5), which is the row's position
        /// when the grid was filled; hidden rows keep their entries.
        /// </summary>
        private Dictionary<string, ElementId> rowIdToElementId = new Dictionary<string, ElementId>(); // table row --> revit id
        /// <summary>
        /// Holds entries only for incorrect rows whose name and description match exactly one
        /// definition.
        /// </summary>
        private Dictionary<string, RoomInfo> rowIdToCorrectedRoomInfo = new Dictionary<string, RoomInfo>(); // table row --> corrected info
        /// <summary>
        /// Must be assigned before the form is shown, because the Load handler's FillGridView and
        /// GetAllRoomElementIds read its ActiveUIDocument.
        /// </summary>
        public UIApplication uiapp;

        public RoomAdministratorForm()
        {
            InitializeComponent();
        }

        private void RoomAdministratorForm_Load(object sender, EventArgs e)
        {
            // Inserting checkboxes
            DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();

            // Remember column 0
            int column0Width = this.dataGridView1.Columns[0].Width;
            // The designer's "replace" column is a text column; it is swapped here for a bool
            // checkbox column so that Apply and the mark buttons can read Cells[0] as a bool.
            float column0FillWeight = this.dataGridView1.Columns[0].FillWeight;

            // Remove column 0, make and insert a new column
            this.dataGridView1.Columns.Remove("replace");
            check.ValueType = typeof(bool);
            check.Name = "replace";
            check.HeaderText = "Ersätt";
            // Inserting at position 0 keeps the designer order, so the cell indices 1 to 5 used
            // elsewhere still mean number, name, description, pts and index.
            this.dataGridView1.Columns.Insert(0, check);

            // Restore width and fill strategy
            this.dataGridView1.Columns[0].Width = column0Width;
            this.dataGridView1.Columns[0].FillWeight = column0FillWeight;
            this.dataGridView1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Used in revit by index to change parameters
            indexToRoomInfo.Clear();
            roomDefinitions = Util.GetRoomDefinitions();

            foreach (RoomInfo roomInfo in roomDefinitions)
            {
                // The key is read before the item is added, so the first definition gets "0",
                // matching its later SelectedIndex.
                indexToRoomInfo[this.comboBox1.Items.Count.ToString()] = roomInfo;
                string item_name;
                // For a definition with name "A" and description "B", an empty pts gives the label
                // "A - B", and pts "C" gives "A - B - C".
                if (roomInfo.pts == "")
                {
                    item_name = roomInfo.name + " - " + roomInfo.description;
                }
                else
                {
                    item_name = roomInfo.name + " - " + roomInfo.description + " - " + roomInfo.pts;
                }
                this.comboBox1.Items.Add(item_name);
            }

            // Needs at least one definition, since index 0 must exist; this line runs outside the
            // try below.
            this.comboBox1.SelectedIndex = 0;

            // If the fill throws, for example when LookupParameter finds no parameter and returns
            // null, the user gets a dialog and the form closes.
            try
            {
                FillGridView();
            }
            catch (Exception)
            {
                TaskDialog.Show("Error", "Misslyckades med att läsa in rumsinformation");
                Close();
            }
        }

        private void FillGridView()
        {
            // Clear gridview
            this.dataGridView1.Rows.Clear();

            // Clear data structures
            rowIdToCorrectedRoomInfo.Clear();
            // Both maps are cleared together with the rows so their keys always match the freshly
            // numbered rows.
            rowIdToElementId.Clear();

            this.selectedRoomNames = new HashSet<string>();

            // Look for selected rooms
            Document doc = this.uiapp.ActiveUIDocument.Document;
            UIDocument uidoc = this.uiapp.ActiveUIDocument;
            ICollection<ElementId> ids = uidoc.Selection.GetElementIds();
            List<ElementId> selectedroomids = new List<ElementId>();

            // Get selected rooms
            foreach (ElementId id in ids)
            {
                Element e = doc.GetElement(id);
                // Selected elements that are not rooms are ignored.
                if (e is Autodesk.Revit.DB.Architecture.Room)
                {
                    selectedroomids.Add(e.Id);
                }
            }

            // If no rooms are selected, select all rooms
            if (selectedroomids.Count == 0)
            {
                // This fallback is taken only when the selection holds no rooms, and it then lists
                // every element of the Rooms category.
                selectedroomids = GetAllRoomElementIds();
            }

            // Construct gridrows
            List<GridRowInfo> gridrows = new List<GridRowInfo>();
            foreach (ElementId ri in selectedroomids)
            {
                Element e = doc.GetElement(ri);
                // Ids from the category collector are checked again here, so only Room elements
                // produce rows.
                if (e is Autodesk.Revit.DB.Architecture.Room)
                {
                    // AsString is called on the parameter directly, so a room without any of these
                    // parameters makes the whole fill throw.
                    string roomName = e.LookupParameter("Name").AsString();
                    this.selectedRoomNames.Add(roomName);

                    string roomNumber = e.LookupParameter("Number").AsString();
                    string roomDescription = e.LookupParameter("Garvolor_Rumsbenamning").AsString();
                    string roomPts = e.LookupParameter("Garvolor_Typrum").AsString();
                    string lokalKategori = e.LookupParameter("Garvolor_Lokalkategori").AsString();
                    string BsabS = e.LookupParameter("Garvolor_BSABs").AsString();
                    string BsabSBenamning = e.LookupParameter("Garvolor_BSABs_Benamning").AsString();

                    var rowInfo = new GridRowInfo()
                    {
                        number = roomNumber,
                        name = roomName,
                        description = roomDescription,
                        pts = roomPts,
                        lokalkategori = lokalKategori,
                        bsabs = BsabS,
                        bsabs_benamning = BsabSBenamning,
                        elementId = ri,
                    };

                    gridrows.Add(rowInfo);
                }
            }

            // Check which values we can fix:
            // 1) Name is wrong - Room name and Room description
            // 2) Name is wrong - Room name
            // 3) Description is wrong - Room description and Pts
            // 4) Description is wrong - Room description
            // 5) Pts is wrong

            HashSet<string> goodRoomNames = this.GoodRoomNames();

            // i is both the row position and the key string; because the rows were cleared and are
            // added in order, Rows[i] is always the row just added.
            int i = 0;
            foreach (GridRowInfo rowInfo in gridrows)
            {
                this.dataGridView1.Rows.Add(false); // empty checkbox cell for mark/unmark
                this.dataGridView1.Rows[i].Cells[1].Value = rowInfo.number;
                this.dataGridView1.Rows[i].Cells[2].Value = rowInfo.name;
                this.dataGridView1.Rows[i].Cells[3].Value = rowInfo.description;
                this.dataGridView1.Rows[i].Cells[4].Value = rowInfo.pts;
                this.dataGridView1.Rows[i].Cells[5].Value = i.ToString(); // index

                this.rowIdToElementId[i.ToString()] = rowInfo.elementId;

                // The name, description and pts checks cascade: once one fails, the later ones
                // only update correct and colour nothing, so just the first failing field turns
                // red.
                bool correct = true;

                if (!goodRoomNames.Contains(rowInfo.name)) // unknown room name
                {
                    this.dataGridView1.Rows[i].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                    correct = false;
                }

                // Matching definitions are found by exact, case-sensitive name equality.
                var roomsWithName = this.RoomsWithName(rowInfo.name);
                bool okDescription = false;
                foreach (RoomInfo roomsWithNameInfo in roomsWithName)
                {
                    if (roomsWithNameInfo.description == rowInfo.description) { okDescription = true; break; }
                }

                // Example: with a known name and a description that no definition with that name
                // has, only the description cell turns red, and the pts cell stays black.
                if (correct && !okDescription)
                {
                    this.dataGridView1.Rows[i].Cells[3].Style.ForeColor = System.Drawing.Color.Red;
                    correct = false;
                }

                bool okPts = false;
                foreach (RoomInfo roomsWithNameInfo in roomsWithName)
                {
                    if (roomsWithNameInfo.description == rowInfo.description && roomsWithNameInfo.pts == rowInfo.pts) { okPts = true; break; }
                }

                if (correct && !okPts)
                {
                    this.dataGridView1.Rows[i].Cells[4].Style.ForeColor = System.Drawing.Color.Red;
                    correct = false;
                }

                // This full match over all five stored fields colours no cell of its own; it only
                // decides whether the row counts as correct.
                bool okBsabs = false;
                foreach (RoomInfo roomsWithNameInfo in roomsWithName)
                {
                    if (roomsWithNameInfo.description == rowInfo.description && roomsWithNameInfo.pts == rowInfo.pts &&
                        roomsWithNameInfo.bsabs == rowInfo.bsabs && roomsWithNameInfo.bsabs_benamning == rowInfo.bsabs_benamning &&
                        roomsWithNameInfo.lokalkategori == rowInfo.lokalkategori)
                    {
                        okBsabs = true; break;
                    }
                }

                if (!okBsabs)
                {
                    correct = false;
                }

                if (!correct)
                {
                    // The number cell turns red for every incorrect row, including a row that
                    // fails only the full-match check.
                    this.dataGridView1.Rows[i].Cells[1].Style.ForeColor = System.Drawing.Color.Red; // mark incorrect room row
                }

                if (!correct)
                {
                    // The candidates are the definitions that share the row's name and
                    // description; a fix is stored only when there is exactly one. For example,
                    // two definitions with the same name and description but different pts give a
                    // count of 2, so no fix is stored.
                    HashSet<RoomInfo> possibleRedRooms = new HashSet<RoomInfo>();
                    foreach (RoomInfo roomsWithNameInfo in roomsWithName)
                    {
                        if (roomsWithNameInfo.description == rowInfo.description)
                        {
                            possibleRedRooms.Add(roomsWithNameInfo);
                        }
                    }

                    if (possibleRedRooms.Count == 1)
                    {
                        this.rowIdToCorrectedRoomInfo[i.ToString()] = possibleRedRooms.First(); // store corrected info for mismatch, if any, it is unique
                    }
                }                
                
                // With the filter on, correct rows are hidden, not removed, and they keep their
                // index keys.
                if (this.checkBoxRedRooms.Checked)
                {
                    this.dataGridView1.Rows[i].Visible = !correct;
                }

                i++;
            }

            // The selection is cleared so that the mark buttons act only on cells the user selects
            // afterwards.
            this.dataGridView1.ClearSelection();
        }

        private HashSet<string> GoodRoomNames()
        {
            HashSet<string> roomNames = new HashSet<string>();

            foreach (RoomInfo roomInfo in this.roomDefinitions)
            {
                roomNames.Add(roomInfo.name);
            }

            return roomNames;
        }

        /// <summary>
        /// Returns the definitions whose name equals the given one exactly; an unknown name gives
        /// an empty set.
        /// </summary>
        private HashSet<RoomInfo> RoomsWithName(string name)
        {
            HashSet<RoomInfo> roomsWithName = new HashSet<RoomInfo>();

            foreach (RoomInfo roomInfo in this.roomDefinitions)
            {
                if (roomInfo.name == name)
                    roomsWithName.Add(roomInfo);
            }

            return roomsWithName;
        }

        /// <summary>
        /// Lists every element id in the Rooms category of the active document, whatever the
        /// current selection is.
        /// </summary>
        private List<ElementId> GetAllRoomElementIds()
        {
            Document doc = this.uiapp.ActiveUIDocument.Document;
            FilteredElementCollector collector = new FilteredElementCollector(doc);

            return collector.OfCategory(BuiltInCategory.OST_Rooms).ToElementIds().ToList();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Maps each name to its description only when all definitions with that name share one
        /// description. For example, (A,x), (A,x), (B,y), (B,z) gives {A: x}, because B is removed.
        /// </summary>
        private Dictionary<string, string> GetUniqueNameToDescription()
        {
            HashSet<string> cleanup = new HashSet<string>();
            Dictionary<string, string> nameToDescription = new Dictionary<string, string>();

            foreach (RoomInfo roomInfo in this.roomDefinitions)
            {
                string name = roomInfo.name;
                string description = roomInfo.description;

                if (nameToDescription.ContainsKey(name))
                {
                    if (nameToDescription[name] != description)
                    {
                        cleanup.Add(name);
                    } // otherwise it is identical duplicate, nothing needs to be done
                }

                // Overwriting here is harmless, because names with conflicting descriptions are
                // removed after the loop.
                nameToDescription[name] = description;
            }

            foreach (string name in cleanup)
            {
                nameToDescription.Remove(name);
            }

            return nameToDescription;
        }

        /// <summary>
        /// The button's DialogResult is OK, so a modally shown form closes after this handler has
        /// applied the changes.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.Apply();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The grid is refilled so the red marks reflect the new values; this also resets every
        /// checkbox to false.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            this.Apply();
            this.FillGridView();
        }

        /// <summary>
        /// Splits the rows into checked ones, which receive the combo box's definition, and
        /// unchecked ones, which receive their stored fix if they have one. A row is in only one of
        /// the two groups, so the two transactions never write the same element.
        /// </summary>
        private void Apply()
        {
            var selectedIndex = this.comboBox1.SelectedIndex.ToString();

            // rooms checked by the user, replaced with the selected room type
            HashSet<ElementId> ids = new HashSet<ElementId>();

            // pair of corrected info for each room, if error detected
            Dictionary<ElementId, RoomInfo> idToCorrectedRoomInfo = new Dictionary<ElementId, RoomInfo>();
            
            // Read row changes made by user
            foreach (DataGridViewRow r in this.dataGridView1.Rows)
            {
                // Checks for null before casting, because a checkbox cell may hold no value.
                if (r.Cells[0].Value != null && (bool)r.Cells[0].Value) // checked
                {
                    // The key comes from the hidden cell, not from the row's position, so the
                    // mapping still holds if the displayed order changes.
                    string rowIndex = r.Cells[5].Value.ToString();
                    ids.Add(this.rowIdToElementId[rowIndex]);
                }
                else // unchecked = do not change
                {
                    string rowIndex = r.Cells[5].Value.ToString();
                    var elementId = this.rowIdToElementId[rowIndex];
                    if (this.rowIdToCorrectedRoomInfo.ContainsKey(rowIndex)) { idToCorrectedRoomInfo[elementId] = this.rowIdToCorrectedRoomInfo[rowIndex]; }
                }
            }

            // Fix incorrect rooms, patch errors
            UIDocument uidoc = this.uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;
            // The fix copies only pts, lokalkategori and the two BSAB values, because the stored
            // definition already matches the room's name and description.
            using (Transaction trans = new Transaction(doc, "change lookup parameter"))
            {
                trans.Start();
                foreach (ElementId id in idToCorrectedRoomInfo.Keys)
                {
                    // A failing room is skipped, but any parameters set before the failure stay in
                    // the transaction and are committed.
                    try
                    {
                        RoomInfo roomInfo = idToCorrectedRoomInfo[id];

                        Element e = doc.GetElement(id);
                        if (e is Autodesk.Revit.DB.Architecture.Room)
                        {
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

            // Change selected rows
            using (Transaction trans = new Transaction(doc, "change lookup parameter"))
            {
                // This lookup runs after the first transaction has committed, so if no combo item
                // is selected, the key "-1" throws here with the fixes already saved.
                RoomInfo roomInfo = this.indexToRoomInfo[selectedIndex];

                trans.Start();
                // Every checked room gets all six parameters, including Name, from the chosen
                // definition.
                foreach (ElementId id in ids)
                {
                    try
                    {
                        Element e = doc.GetElement(id);
                        if (e is Autodesk.Revit.DB.Architecture.Room)
                        {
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
        }

        /// <summary>
        /// Toggling the filter rebuilds the grid from the document, so checkbox marks made before
        /// it are cleared.
        /// </summary>
        private void checkBoxRedRooms_CheckedChanged(object sender, EventArgs e)
        {
            this.FillGridView();
        }

        /// <summary>
        /// A row is checked only when its checkbox cell is among the selected cells; selecting
        /// other cells of the row does not count.
        /// </summary>
        private void buttonMark_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in this.dataGridView1.Rows)
            {
                if (r.Cells[0].Selected)
                    r.Cells[0].Value = true;
            }
        }

        /// <summary>
        /// Mirrors buttonMark_Click and sets the selected checkbox cells to false.
        /// </summary>
        private void buttonUnmark_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in this.dataGridView1.Rows)
            {
                if (r.Cells[0].Selected)
                    r.Cells[0].Value = false;
            }
        }
    }
}
