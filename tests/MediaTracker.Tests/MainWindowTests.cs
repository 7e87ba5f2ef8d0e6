/*
 * Each test drives the running Media window through the WindowTest helpers and then checks what it
 * did: grid cells for what the user sees, SQL read straight from the database for what was saved,
 * and the status text, message boxes, log list and stats label. Every test expects the same
 * starting data: five media items, four releases, the Alien item chosen with releases "Blu-ray"
 * and "DVD", and Reg's Next Release ID at 5. Message boxes are answered ahead of time with Answer,
 * and the test reads the box text from its result where it keeps one.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MediaTracker.Tests
{
    /// <summary>
    /// One test for each task of the running window, then the error paths those tasks rest on.
    /// </summary>
    public class MainWindowTests : WindowTest
    {
        [Fact]
        public void StartShowsMediaReleasesStatsAndDefaultSort()
        {
            // Column 1 is Name, because the hidden ID column sits at 0. The default sort is
            // Franchise, then Order, then Name, so the two Alien items come first and the two
            // Middle-earth items come last in their Order.
            Assert.Equal(new[] { "Alien", "Aliens", "Dune", "The Hobbit", "The Lord of the Rings" }, Column(Media.MEDIA_DG, 1));
            Assert.Equal(new[] { "Blu-ray", "DVD" }, Column(Grid, 2));
            Assert.Equal(SortOrder.Ascending, Media.MEDIA_DG.Columns["ColumnMFranchise"].HeaderCell.SortGlyphDirection);
            Assert.Equal(SortOrder.Ascending, Media.MEDIA_DG.Columns["ColumnMName"].HeaderCell.SortGlyphDirection);
            // This checks the text UpdateStats builds, with four spaces between the two counts.
            Assert.Equal("Media: 5    Releases: 4", Find<Label>("LStats").Text);
            Assert.False(Panel.newRowMode);
        }

        [Fact]
        public void ChoosingMediaShowsItsReleasesAndCombosOfferLookups()
        {
            // Going from one release to none checks that the Release grid is unbound before the
            // new list is bound, which keeps a shorter list from failing.
            ChooseMedia(2);
            Assert.Equal(new[] { "Paperback" }, Column(Grid, 2));
            ChooseMedia(3);
            Assert.Empty(Column(Grid, 2));
            ChooseMedia(1);
            Assert.Equal(new[] { "Director's Cut" }, Column(Grid, 2));
            // The State combo lists the State table, starts on the cell's value and saves the value chosen.
            Grid.CurrentCell = Grid["ColumnRState", 0];
            Application.DoEvents();
            Grid.BeginEdit(true);
            ComboBox state = (ComboBox)Grid.EditingControl;
            // The combo shows the State table in alphabetical order, so index 2 is "Sold", and
            // release 3 is the Director's Cut row.
            Assert.Equal(new[] { "Lent", "Owned", "Sold", "Wanted" }, state.Items.Cast<object>().Select(state.GetItemText));
            Assert.Equal("Owned", state.Text);
            state.SelectedIndex = 2;
            Grid.EndEdit();
            Assert.Equal("Sold", Value("SELECT State FROM Release WHERE [Release ID] = 3"));
        }

        [Fact]
        public void AddNewInsertsRowWithNextIdMediaAndDefaults()
        {
            ChooseMedia(2);
            // Adding a row puts the cursor on the Description cell of the empty new row.
            Click("bindingNavigatorAddNewItem");
            Assert.True(Grid.Rows[Grid.NewRowIndex].Cells[2].Selected);
            Type(2, Grid.NewRowIndex, "Hardback");
            // Release ID 5 comes from the Reg counter, and Media ID 3 is the Dune item chosen
            // above. State and Language are filled with their defaults because they were left
            // empty.
            Assert.Equal("3|Hardback|Wanted|English", Value("SELECT [Media ID] || '|' || Description || '|' || State || '|' || Language FROM Release WHERE [Release ID] = 5"));
            Assert.Equal("6", Value("SELECT [Field Value] FROM Reg WHERE [Field Name] = 'Next Release ID'"));
            Assert.Equal("New row added to Database!", Status);
            Assert.Equal("Media: 5    Releases: 5", Find<Label>("LStats").Text);
            // A second add, started from another row, gets the next ID and leaves one empty row.
            Grid.CurrentCell = Grid[2, 0];
            Type(2, Grid.NewRowIndex, "Audiobook");
            Assert.Equal("3|Audiobook", Value("SELECT [Media ID] || '|' || Description FROM Release WHERE [Release ID] = 6"));
            Assert.Equal(Grid.RowCount - 1, Release.RELEASE_BS.Count);
        }

        [Fact]
        public void RefusedInsertShowsErrorAndKeepsId()
        {
            // The counter points at release 1, which already exists, so the insert fails on the
            // unique key.
            Run("UPDATE Reg SET [Field Value] = '1' WHERE [Field Name] = 'Next Release ID'");
            ChooseMedia(2);
            var boxes = Answer("OK");
            Type(2, Grid.NewRowIndex, "Laserdisc");
            Assert.StartsWith("Error", boxes.Single());
            Assert.StartsWith("This row has not been saved", Status);
            // After the failed insert the go-back-insert flag is set and the counter stays at 1,
            // because it is raised only after a row is saved.
            Assert.True(Panel.GetGoBackI());
            Assert.Equal("1", Value("SELECT [Field Value] FROM Reg WHERE [Field Name] = 'Next Release ID'"));
            Assert.Equal("0", Value("SELECT COUNT(*) FROM Release WHERE Description = 'Laserdisc'"));
            // Another media item starts afresh: its releases can be edited.
            ChooseMedia(0);
            // Row 0 of the first media item is release 2, and column 3 is Sum.
            Type(3, 0, "2");
            Assert.Equal("2", Value("SELECT [Sum] FROM Release WHERE [Release ID] = 2"));
        }

        [Fact]
        public void EditUpdatesTrimmedFieldOfThatRelease()
        {
            // Passing through the new row without typing adds nothing.
            Grid.CurrentCell = Grid[2, Grid.NewRowIndex];
            Application.DoEvents();
            Type(2, 1, "  DVD box ");
            // The value is saved trimmed, only release 1 changes, and the count of 4 shows that
            // moving through the new row inserted nothing.
            Assert.Equal("DVD box", Value("SELECT Description FROM Release WHERE [Release ID] = 1"));
            Assert.Equal("Blu-ray", Value("SELECT Description FROM Release WHERE [Release ID] = 2"));
            Assert.Equal("4", Value("SELECT COUNT(*) FROM Release"));
            Assert.Equal("The text change has been made in the Database!", Status);
            // An empty Sum is saved as NULL, not as an empty string.
            Type(3, 1, "");
            Assert.Equal("1", Value("SELECT COUNT(*) FROM Release WHERE [Release ID] = 1 AND [Sum] IS NULL"));
        }

        [Fact]
        public void RefusedEditShowsErrorAndGoesBackToCell()
        {
            // The trigger makes every Release update fail inside SQLite. The error then comes back
            // through OleDbCommand as an OleDbException.
            Run("CREATE TRIGGER Refuse BEFORE UPDATE ON Release BEGIN SELECT RAISE(ABORT, 'refused by the engine'); END");
            var boxes = Answer("OK");
            Type(2, 1, "VHS");
            Assert.StartsWith("Error", boxes.Single());
            Assert.StartsWith("This value has not been saved", Status);
            Assert.True(Panel.GetGoBackU());
            // Moving to another cell after a refused edit takes the cursor back to the refused
            // cell, and the database keeps the old value.
            Grid.CurrentCell = Grid[3, 0];
            Application.DoEvents();
            Assert.True(Grid[2, 1].Selected);
            Assert.Equal("DVD", Value("SELECT Description FROM Release WHERE [Release ID] = 1"));
        }

        [Fact]
        public void DeleteAsksAndRemovesOnlyOnYes()
        {
            Grid.CurrentCell = Grid[2, 0];
            Answer("No");
            Click("bindingNavigatorDeleteItem");
            Assert.Equal(new[] { "Blu-ray", "DVD" }, Column(Grid, 2));
            Assert.Equal("4", Value("SELECT COUNT(*) FROM Release"));
            // The row goes while its cell is being edited, and the grid can be loaded again.
            Grid.BeginEdit(true);
            Answer("Yes");
            Click("bindingNavigatorDeleteItem");
            Assert.Equal(new[] { "DVD" }, Column(Grid, 2));
            Assert.Equal("0", Value("SELECT COUNT(*) FROM Release WHERE [Release ID] = 2"));
            Assert.Equal("The row has been removed!", Status);
            Assert.Equal("Media: 5    Releases: 3", Find<Label>("LStats").Text);
            ChooseMedia(1);
            Assert.Equal(new[] { "Director's Cut" }, Column(Grid, 2));
        }

        [Fact]
        public void DeleteKeyClearsCellAndSavesNull()
        {
            Grid.CurrentCell = Grid[3, 1];
            // Raise calls the grid's protected key handler. The number column Sum becomes NULL
            // while the text column Description becomes an empty string.
            Raise(Grid, "OnKeyUp", new KeyEventArgs(Keys.Delete));
            Assert.Equal("", Value("SELECT IFNULL([Sum], '') FROM Release WHERE [Release ID] = 1"));
            Assert.Equal("1", Value("SELECT COUNT(*) FROM Release WHERE [Release ID] = 1 AND [Sum] IS NULL"));
            Grid.CurrentCell = Grid[2, 0];
            Raise(Grid, "OnKeyUp", new KeyEventArgs(Keys.Delete));
            Assert.Equal("", Value("SELECT Description FROM Release WHERE [Release ID] = 2"));
        }

        [Fact]
        public void HeaderClickSortsThenReversesWithinMedia()
        {
            // Zip belongs to the chosen Alien item, and Aardvark belongs to Aliens. Choosing
            // another item and then coming back reloads the grid so Zip is shown.
            Run("INSERT INTO Release ([Release ID], [Media ID], Description, [Sum]) VALUES (9, 1, 'Zip', 0), (10, 2, 'Aardvark', 5)");
            ChooseMedia(1);
            ChooseMedia(0);
            DataGridViewColumn sum = Grid.Columns["ColumnRSum"];
            Raise(Grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(sum.Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            // With an ascending sort on Sum, Zip (0) comes first. DVD and Blu-ray tie at 1, so
            // only which two rows follow is checked, not their order. Aardvark is missing, which
            // shows the sort stays inside the chosen media item.
            Assert.Equal(new[] { "Zip", "DVD", "Blu-ray" }, Column(Grid, 2).Take(1).Concat(Column(Grid, 2).Skip(1).OrderBy(s => s).Reverse()));
            Assert.Equal(new[] { "0", "1", "1" }, Column(Grid, 3));
            Assert.Equal(SortOrder.Ascending, sum.HeaderCell.SortGlyphDirection);
            Assert.Equal(SortOrder.None, Grid.Columns["ColumnRDescription"].HeaderCell.SortGlyphDirection);
            Raise(Grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(sum.Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal(new[] { "1", "1", "0" }, Column(Grid, 3));
            Assert.Equal(SortOrder.Descending, sum.HeaderCell.SortGlyphDirection);
            // The sort direction is kept when another media item is chosen.
            ChooseMedia(1);
            Assert.Equal(SortOrder.Descending, sum.HeaderCell.SortGlyphDirection);
        }

        [Fact]
        public void StatusShowsMessageKeepsItForEmptyOneAndTimerClearsIt()
        {
            Type(2, 0, "Blu-ray 3D");
            // An empty message leaves the current status as it was.
            Global.StatusSet(Find<StatusStrip>("statusStrip1").Items["StatusText"] as ToolStripStatusLabel, new Timer(), "");
            Assert.Equal("The text change has been made in the Database!", Status);
            // StatusTimer's interval is 5000 ms, so the 8-second limit leaves time for the tick
            // that clears the status.
            DateTime end = DateTime.Now.AddSeconds(8);
            while (Status != "" && DateTime.Now < end)
                Application.DoEvents();
            Assert.Equal("", Status);
        }

        [Fact]
        public void ToolAreaLogsGridsAndListsFranchisesOfListedMedia()
        {
            Type(2, 1, "DVD box");
            // This checks the entry as it is logged: the type, the grid's name, then the message.
            Assert.Contains("Data DGRelease: Finshing update  (Description=DVD box)", Log);
            Assert.Contains("Grid DGMedia: Sorting data", Log);
            ComboBox franchises = Find<ComboBox>("CBFranchises");
            // The franchise list shows the distinct franchises, in order, of the last Media
            // SELECT, here the window's own load of every item.
            Assert.Equal(new[] { "Alien", "Dune", "Middle-earth" }, franchises.Items.Cast<string>());
            // A Media SELECT filtered on Order = 2 refills the list with only the franchises that
            // have an item at Order 2.
            SQLQuery query = SQLQuery.Select(SQL.T_MEDIA, null, null, false, Global.SArray(SQL.ALL), null,
                Global.SArray(SQL.F_M_ORDER), null, Global.SArray("2"), null, null, SQL.DEF_SORT_FIELD, null);
            SQL.Query(ref query);
            Assert.Equal(new[] { "Alien", "Middle-earth" }, franchises.Items.Cast<string>());
            // A Release query leaves the franchise list as it was.
            SQLQuery other = SQLQuery.Select(SQL.T_RELEASE, null, null, false, Global.SArray(SQL.ALL), null, null, null, null, null, null, null, null);
            SQL.Query(ref other);
            Assert.Equal(2, franchises.Items.Count);
        }
    }
}
