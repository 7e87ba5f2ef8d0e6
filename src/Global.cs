/*
 * Static helpers that carry edits made in WinForms data grids into an OleDb-backed database and
 * read settings back from a "Reg" table. Grid edits flow through beginUpdate and endUpdate, insert
 * and remove, which build SQLQuery objects and run them through SQL.Query. Per-form state lives on
 * the DataFormNav parent: the ID criteria, the saved cell position, and the go-back and inserting
 * flags. beginUpdate must run before endUpdate, because endUpdate's WHERE value is the criteria
 * beginUpdate stored. A failed save sets a go-back flag that DoGoBack later uses to put the
 * selection back on the row or cell that failed. Also here are column sorting with header glyphs,
 * status text, letter-code conversions and text trimming.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Data.OleDb;

namespace MediaTracker {
    class Global {
        #region Data Types
        /// <summary>
        /// Cached lists of field names for each data type, loaded from Reg on first use by
        /// CheckType; null means not loaded yet.
        /// </summary>
        public static string[] F_REG_DATA_TYPE_NUMS;
        public static string[] F_REG_DATA_TYPE_CBS;
        public static string[] F_REG_DATA_TYPE_TICKS;

        public static bool IsNum(String field) {
            return CheckType(field, "Data Type Number", ref F_REG_DATA_TYPE_NUMS);
        }

        public static bool IsCB(String field) {
            return CheckType(field, "Data Type Combo Box", ref F_REG_DATA_TYPE_CBS);
        }

        public static bool IsCheckBox(String field) {
            return CheckType(field, "Data Type Check Box", ref F_REG_DATA_TYPE_TICKS);
        }

        /// <summary>
        /// Loads the Reg "Field Value" rows stored under the Type key into TypeList once, then
        /// answers by exact membership. For example, three matching rows give a three-element
        /// array. Later calls reuse it without querying. An empty result is cached as an empty
        /// array, which is non-null, so it is never reloaded.
        /// </summary>
        public static bool CheckType(String field, string Type, ref string[] TypeList) {
            if (TypeList == null) {
                TypeList = new String[0];
                DataTable dt = getRegValues(Type);
                int j = dt.Rows.Count;
                TypeList = new string[j];
                for (int i = 0; i != j; i++) {
                    TypeList[i] = dt.Rows[i].ItemArray[0].ToString();
                }
            }
            return TypeList.Contains(field);
        }
        #endregion
        #region DataSets

        /// <summary>
        /// Appends the first column of every row to the combo box as text; existing items are kept,
        /// so calling twice duplicates the entries.
        /// </summary>
        public static void PopulateCB(ComboBox CB, DataSet ds, string table) {
            DataTable dt = dataFromDataSet(ds, table);
            int j = dt.Rows.Count;
            for (int i = 0; i != j; i++) {
                string s = dt.Rows[i].ItemArray[0].ToString();
                CB.Items.Add(s);
            }
        }
		
		/// <summary>
		/// Holds the most recent query built by SetDSComboBoxSorted through SelectAllR's ref
		/// parameter.
		/// </summary>
		private static SQLQuery Query = null;
		
        /// <summary>
        /// Builds a select-all query on table sorted by SortField and hands it back through the ref
        /// parameter, so the caller can reuse it later, for example in DoSort.
        /// </summary>
        public static DataTable SelectAllR(String table, string SortField, ref SQLQuery query) {
			query = SQLQuery.Select(
                 table, null,
                 null, false, Global.SArray("*"), null, null, null,
                 null, null, null, Global.SArray(SortField), null);
				 
            DataSet ds = SQL.Query(ref query);
            DataTable dt = dataFromDataSet(ds, table);

            return dt;
        }

        /// <summary>
        /// Narrows the caller's query to rows whose "Media ID" equals MediaID; the WHERE fields are
        /// overwritten on the shared query object, so the caller keeps this filter. An empty
        /// MediaID returns null without querying.
        /// </summary>
        public static DataTable SelectRelease(SQLQuery query, String MediaID) {
			query.WHERE_FIELD = Global.SArray("Media ID");
			query.WHERE_TYPE = null;
            query.WHERE_VALUE = Global.SArray(MediaID);
            query.WHERE_HOW = null;
            DataTable dt = null;
            if (MediaID != "") {
                DataSet ds = SQL.Query(ref query);
                dt = dataFromDataSet(ds, "Release");
            }

            return dt;
        }

        /// <summary>
        /// Same pattern as SelectRelease, filtering on "Media I ID" and reading the "Info" table;
        /// an empty MediaID returns null.
        /// </summary>
        public static DataTable SelectInfo(SQLQuery query, String MediaID) {
			query.WHERE_FIELD = Global.SArray("Media I ID");
			query.WHERE_TYPE = null;
            query.WHERE_VALUE = Global.SArray(MediaID);
            query.WHERE_HOW = null;
            DataTable dt = null;
            if (MediaID != "") {
                DataSet ds = SQL.Query(ref query);
                dt = dataFromDataSet(ds, "Info");
            }

            return dt;
        }

        /// <summary>
        /// Same pattern as SelectRelease, filtering on "Media R ID" and reading the "Relation"
        /// table; an empty MediaID returns null.
        /// </summary>
        public static DataTable SelectRelated(SQLQuery query, String MediaID) {
			query.WHERE_FIELD = Global.SArray("Media R ID");
			query.WHERE_TYPE = null;
            query.WHERE_VALUE = Global.SArray(MediaID);
            query.WHERE_HOW = null;
            DataTable dt = null;
            if (MediaID != "") {
                DataSet ds = SQL.Query(ref query);
                dt = dataFromDataSet(ds, "Relation");
            }

            return dt;
        }

        /// <summary>
        /// Returns the named table from the DataSet, or null when the DataSet has no such table.
        /// </summary>
        public static DataTable dataFromDataSet(DataSet ds, String table) {
            return ds.Tables[table];
        }
        #endregion
        #region Data

        /// <summary>
        /// Returns a status message, or "" when the user declines the delete or a database error is
        /// shown.
        /// </summary>
        public static string remove(DataFormNav parent, DataGridView grid, String table, int IDFieldNum) {
            ToolArea.GetInstance().AddToLog(grid, "Data", "Removing data");
            string ret = "";
            try {
                if (MessageBox.Show("Would you like to delete this row from the '" + table + "' table?", table + ": Delete This Row?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
                    // The ID column's header and the selected row's ID are read before the row is
                    // removed, because removing it changes the selection. They become the DELETE's
                    // WHERE clause.
                    String field = getSelectedFieldName(grid, IDFieldNum);
                    String fieldvalue = getSelectedFieldValue(grid, IDFieldNum);
                    // Removed through the binding source: Mono's bound grid rows do not pass a removal on.
                    // An edit in the row is dropped first, as Mono's grid would go on editing a removed row.
                    grid.CancelEdit();
                    ((BindingSource)grid.DataSource).RemoveAt(grid.CurrentCell.RowIndex);

                    // Leaves new-row mode so a pending insert for this row is not attempted.
                    parent.SetNewRowMode(false);

                    SQLQuery query = SQLQuery.Delete(
                         table, null,
                         Global.SArray(field), null, Global.SArray(fieldvalue), null, null);
                    SQL.Query(ref query);
                    ToolArea.GetInstance().UpdateStats();
                    ret = "The row has been removed!";

                }
            } catch (OleDbException e) {
                MessageBox.Show(e.Message, "Error");
            }
            return ret;
        }

        /// <summary>
        /// When the first selected cell sits on a different row from CurrentRow, moves the current
        /// cell there. Later reads of CurrentCell and CurrentRow then match what the user selected.
        /// Failures are logged, not thrown.
        /// </summary>
        public static void CorrectWrongRow(DataGridView grid) {
            if (grid.SelectedCells.Count > 0) {
                if (grid.SelectedCells[0].RowIndex != grid.CurrentRow.Index) {
                    try {
                        ToolArea.GetInstance().AddToLog(grid, "Err.", "*****Correcting row number*****");
                        grid.CurrentCell = grid.SelectedCells[0];
                    } catch (ArgumentOutOfRangeException a) {
                        ToolArea.GetInstance().ErrToLog(grid, a.Message);
                    } catch (InvalidOperationException a) {
                        ToolArea.GetInstance().ErrToLog(grid, a.Message);
                    }
                }
            }
        }

        private static bool doA = true;
        /// <summary>
        /// Unless both the insert and update go-back flags are set, aligns the current row with the
        /// selection and stores that row's ID as the criteria that endUpdate will use.
        /// </summary>
        public static void beginUpdate(DataFormNav parent, DataGridView grid, int IDFieldNum) {
            if (!parent.GetGoBackI() || !parent.GetGoBackU()) {
                Global.CorrectWrongRow(grid);
                String value = getSelectedFieldValue(grid, IDFieldNum);
                parent.SetCriteria(value);
                ToolArea.GetInstance().AddToLog(grid, "Data", "Starting Update  (" + value + ")");
                doA = true;
            }
            // The cell position is saved on every call so DoGoBack can return to it after a failed
            // save.
            if (grid.SelectedCells.Count > 0)
                parent.SetCellNum(new Point(grid.SelectedCells[0].ColumnIndex, grid.SelectedCells[0].RowIndex));
        }

        /// <summary>
        /// Trims surrounding spaces from the current cell's value when initialised; Int32 columns
        /// and null values are left as they are.
        /// </summary>
        public static void Trim(DataGridView grid, bool initialised) {
            if (initialised) {
                if (grid.CurrentCell.ValueType.Name != "Int32") {
                    object s = grid.CurrentCell.Value;
                    if (s != null) {
                        s = s.ToString().Trim();
                        grid.CurrentCell.Value = s;
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when initialised is true and CanUpdate is false. It writes the current cell to
        /// the column named by its header, in the row whose ID field equals the criteria stored by
        /// beginUpdate.
        /// </summary>
        public static string endUpdate(DataFormNav parent, DataGridView grid, String table, int IDFieldNum, bool initialised, bool CanUpdate) {
            string ret = "";
            SQLQuery query = null;
            try {
                if (initialised && !CanUpdate) {
                    ToolArea.GetInstance().AddToLog(grid, "Data", "Started finshing update");
                    Trim(grid, initialised);
                    string field = getSelectedFieldName(grid, IDFieldNum);
                    string name = grid.CurrentCell.OwningColumn.HeaderText;
                    string value = getCurrentCellValue(grid);
                    string criteria = parent.GetCriteria();
                    ToolArea.GetInstance().AddToLog(grid, "Data", "Finshing update  (" + name + "=" + value + ")");
                    query = SQLQuery.Update(
                         table,
                         Global.SArray(name),
                         Global.SArray(value),
                         null,
                         Global.SArray(field),
                         null,
                         Global.SArray(criteria),
                         null, null);
                    SQL.Query(ref query);
                    ToolArea.GetInstance().UpdateStats();
                    // A successful save clears the update go-back flag so DoGoBack no longer jumps
                    // back to this cell.
                    parent.SetGoBackU(false);

                    ret = "The text change has been made in the Database!";
                }
            } catch (OleDbException e) {
                MessageBox.Show(e.Message, "Error");
                // On a database error the update go-back flag is set, so DoGoBack reselects the
                // saved cell for correction.
                ret = "This value has not been saved, please change it to something more appropriate.";
                parent.SetGoBackU(true);
            }

            return ret;
        }

        /// <summary>
        /// Inserts the row being added as one INSERT naming every column by its header text. It
        /// runs only in new-row mode, when no insert is already under way, and with a selected
        /// cell.
        /// </summary>
        public static string insert(DataFormNav parent, DataGridView grid, String table, DataRow NewRow, string NextIDFieldName) {
            String ret = "";
            try {
                if (parent.GetNewRowMode() && !parent.GetInserting() && grid.SelectedCells[0].OwningRow != null) {
                    ToolArea.GetInstance().AddToLog(grid, "Data", "Inserting");
                    Trim(grid, true);
                    // The inserting flag is raised before the query so a re-entrant call does not
                    // insert the same row twice. It is lowered on success here, or by DoGoBack
                    // after a failure.
                    parent.SetInserting(true);
                    int fieldnum = grid.ColumnCount;
                    String[] lstFieldnames = new String[fieldnum];
                    String[] lstFieldData = new String[fieldnum];
                    object value;
                    String valueS = "";

                    // RowCount counts the grid's trailing new-row line, so RowCount - 2 is the
                    // last real row. With five rows counted, row 3 is read and row 4 is the empty
                    // new-row line.
                    int k = grid.RowCount - 2;
                    DataGridViewRow row = grid.Rows[k];
                    for (int i = 0; i != fieldnum; i++) {
                        DataGridViewCell cell = row.Cells[i];
                        value = cell.Value;
                        // Null cells are sent as empty strings, so every column appears in the
                        // INSERT.
                        valueS = (value == null) ? "" : value.ToString();

                        lstFieldData[i] = valueS;
                        lstFieldnames[i] = cell.OwningColumn.HeaderText;
                    }

					SQLQuery query = SQLQuery.Insert(
                         table,
                         lstFieldnames,
                         lstFieldData);
                    SQL.Query(ref query);
                    ToolArea.GetInstance().UpdateStats();
                    ret = "New row added to Database!";
                    parent.SetInserting(false);
                    parent.SetGoBackI(false);

                    parent.SetNewRowMode(false);
                    // After a successful insert the stored next-ID counter in Reg is advanced by
                    // one.
                    setNextIDNumber(NextIDFieldName);
                    ToolArea.GetInstance().AddToLog(grid, "Data", "Finished inserting");

                }
            } catch (OleDbException e) {
                MessageBox.Show(e.Message, "Error");
                ret = "This row has not been saved, please change it to something more appropriate.";
                parent.SetGoBackI(true);
            } catch (ArgumentOutOfRangeException e) {
                MessageBox.Show(e.Message, "Error");
                ret = "This row has not been saved, click in another media item, then click back in this and try again.";
            }

            return ret;
        }
        #endregion
        #region DataGridView

        /// <summary>
        /// Points the binding source at the data, then binds the grid to the binding source; an
        /// out-of-range error during rebinding is logged.
        /// </summary>
        public static void setBSDS(DataGridView grid, BindingSource bs, Object DataSource) {
            try {
                bs.DataSource = DataSource;

                grid.DataSource = bs;
            } catch (ArgumentOutOfRangeException e) {
                ToolArea.GetInstance().ErrToLog(grid, e.Message);
            }
        }

        /// <summary>
        /// Selects column DefCell on the grid's new-row line; DefCell must be a valid column index.
        /// </summary>
        public static void NewRow(DataGridView grid, int DefCell) {
            grid.Rows[grid.NewRowIndex].Cells[DefCell].Selected = true;
            ToolArea.GetInstance().AddToLog(grid, "Grid", "Go to new row");
        }

        #region Default Values

        /// <summary>
        /// Fills empty cells of the selected row with defaults from Reg, looked up by CellPrefix, a
        /// space and the column header. For example, a prefix of "Media" and a header of "Format"
        /// give the key "Media Format". Cells that already hold text, and keys with no stored
        /// value, are left unchanged.
        /// </summary>
        public static void SetDefValues(DataGridView grid, string CellPrefix) {
            ToolArea.GetInstance().AddToLog(grid, "Defa", "Set Default Values");
            if (grid.SelectedCells.Count > 0) {
                if (grid.SelectedCells[0].RowIndex != grid.CurrentRow.Index) {
                    // A mismatched row is only logged; the defaults still go into the selected
                    // cell's row.
                    if (grid.SelectedCells[0].OwningRow.Cells.Count > 6) {
                        ToolArea.GetInstance().AddToLog(grid, "Err.", "Wrong row");
                    }
                }
                foreach (DataGridViewCell cell in grid.SelectedCells[0].OwningRow.Cells) {
                    String cellname = cell.OwningColumn.HeaderText;
                    String def = getRegValue(CellPrefix + " " + cellname);
                    Object v = cell.Value;
                    if (def != "") {
                        if (v == null)
                            cell.Value = def;
                        else if (v.ToString() == "")
                            cell.Value = def;
                    }
                }
            }
        }
        #endregion
        #region misc

        /// <summary>
        /// Returns the row of the first selected cell; it throws when nothing is selected.
        /// </summary>
        public static DataGridViewRow SelRow(DataGridView grid) {
            return grid.SelectedCells[0].OwningRow;
        }

        /// <summary>
        /// The table name serves as the table, the sort field, and the value and display member, so
        /// the lookup table needs a column named after itself.
        /// </summary>
        public static void SetDSComboBoxSorted(DataGridViewComboBoxColumn Column, String table) {
            Column.DataSource = SelectAllR(table, table, ref Query);
            Column.ValueMember = table;
            // .NET shows the value member when no display member is set; Mono shows and saves the row's type name.
            Column.DisplayMember = table;
        }
        #endregion
        #endregion
        #region SQL

        /// <summary>
        /// After a failed save, restores the selection. An update failure reselects the saved cell;
        /// an insert failure selects the saved row if it still exists. Both paths clear the
        /// inserting flag so another insert can start.
        /// </summary>
        public static void DoGoBack(DataFormNav parent, DataGridView grid) {
            if (parent.GetGoBackU()) {
                grid.Rows[parent.GetCellNum().Y].Cells[parent.GetCellNum().X].Selected = true;
                parent.SetInserting(false);
            } else {
                if (parent.GetGoBackI()) {
                    grid.ClearSelection();
                    if (parent.GetCellNum().Y < grid.RowCount) {
                        grid.Rows[parent.GetCellNum().Y].Selected = true;
                    }
                    parent.SetInserting(false);

                }
            }
        }

        #region Registry

        /// <summary>
        /// Selects column fieldToGet from the Reg table for rows whose "Field Name" equals
        /// fieldName.
        /// </summary>
        public static DataTable getRegFields(String fieldName, String fieldToGet) {
            SQLQuery query = SQLQuery.Select(
                 "Reg", null,
                 null, false, Global.SArray(fieldToGet), null, Global.SArray("Field Name"), null,
                 Global.SArray(fieldName), null, null, null, null);

            DataSet ds = SQL.Query(ref query);
            DataTable dt = dataFromDataSet(ds, "Reg");
            return dt;
        }

        /// <summary>
        /// Returns the first matching Reg row's value as text, or "" when no row matches.
        /// </summary>
        public static string getRegField(String fieldName, String fieldToGet) {
            string ret = "";
            DataTable dt = getRegFields(fieldName, fieldToGet);
            if (dt.Rows.Count > 0)
                ret = dt.Rows[0][0].ToString();
            return ret;
        }

        public static DataTable getRegValues(String fieldName) {
            return getRegFields(fieldName, "Field Value");
        }

        public static String getRegValue(String fieldName) {
            return getRegField(fieldName, "Field Value");
        }

        public static String getRegDef(String fieldName) {
            return getRegField(fieldName, "Default Value");
        }

        public static void setRegValue(String fieldName, String Value) {
            SQLQuery query = SQLQuery.Update(
                 "Reg",
                 Global.SArray("Field Value"),
                 Global.SArray(Value),
                 null,
                 Global.SArray("Field Name"),
                 null,
                 Global.SArray(fieldName),
                 null,
                 null);
            SQL.Query(ref query);
        }

        /// <summary>
        /// Resets a Reg entry by copying its "Default Value" into its "Field Value".
        /// </summary>
        public static void setRegDef(String fieldName) {
            SQLQuery query = SQLQuery.Update(
                 "Reg",
                 Global.SArray("Field Value"),
                 Global.SArray(getRegDef(fieldName)),
                 null,
                 Global.SArray("Field Name"),
                 null,
                 Global.SArray(fieldName),
                 null,
                 null);
            SQL.Query(ref query);
        }

        /// <summary>
        /// An empty name gives 0. Otherwise the stored value must parse as an int: a missing row
        /// gives "", and int.Parse then throws FormatException.
        /// </summary>
        public static int getNextIDNumber(String fieldName) {
            return ((fieldName == "") ? 0 : int.Parse(getRegValue(fieldName)));
        }

        /// <summary>
        /// Reads the counter, adds one and writes it back; a stored "41" becomes "42".
        /// </summary>
        public static void setNextIDNumber(String fieldName) {
            int v = getNextIDNumber(fieldName) + 1;
            setRegValue(fieldName, v.ToString());
        }
        #endregion
        #endregion
        #region Grid/Data Format

        public static string getSelectedFieldName(DataGridView grid, int FieldNum) {
            return grid.Columns[FieldNum].HeaderText;
        }

        /// <summary>
        /// Returns the FieldNum cell of the first selected cell's row as text, or "" when nothing
        /// is selected or the value is null.
        /// </summary>
        public static string getSelectedFieldValue(DataGridView grid, int FieldNum) {
            object o = grid.SelectedCells.Count > 0 ? grid.SelectedCells[0].OwningRow.Cells[FieldNum].Value : null;
            return (o == null) ? "" : o.ToString();
        }

        public static string getCurrentCellValue(DataGridView grid) {
            object o = grid.CurrentCell.Value;
            return (o == null) ? "" : o.ToString();
        }

        /// <summary>
        /// Returns the character code of the upper-cased first letter, or 0 for an empty string;
        /// "b" gives 66.
        /// </summary>
        public static int GetASCINum(string Letter) {
            int ASCINum = 0;
            if (Letter != "") {
                ASCINum = Letter.ToUpper()[0];
            }
            return ASCINum;
        }

        /// <summary>
        /// Throws NullReferenceException when the cell's value is null.
        /// </summary>
        public static string GetCellValue(DataGridView grid, int ColumnNum, int RowNum) {
            return grid[ColumnNum, RowNum].Value.ToString();
        }

        /// <summary>
        /// Inverse of GetASCINum for a single character: 66 gives "B".
        /// </summary>
        public static string GetFromASCI(int ASCICode) {
            return System.Convert.ToChar(ASCICode).ToString();
        }



        public static void GoMediaDGCell(int ColNum, int RowNum) {
            Media.MEDIA_DG.ClearSelection();
            Media.MEDIA_DG[ColNum, RowNum].Selected = true;
        }
        #endregion
        #region string[]

        /// <summary>
        /// Re-sorts the grid by SortField and updates the header glyphs. With ChangeOrder, choosing
        /// the current column again flips the direction, and choosing another column starts
        /// ascending. For example, if the sort is "Name" ascending and "Name" is chosen again,
        /// Ascending becomes false and the query sorts descending.
        /// </summary>
        public static void DoSort(DataGridView grid, BindingSource BS, SQLQuery Query, ref String SortColName, ref bool Ascending, String ColPrefix, string SortField, bool ChangeOrder) {
            ToolArea.GetInstance().AddToLog(grid, "Grid", "Sorting data");
            SortOrder Direction = SortDirFromBool(Ascending);

            if (SortColName != null) {
                // The old column's glyph is cleared first; "Def Sort" is not a real column, so it
                // is skipped.
                if (SortColName != "Def Sort") SetSortGlyph(grid, ColPrefix, SortColName, SortOrder.None);
            }
            // The default sort only marks its three columns with the current direction; it does
            // not re-query.
            if (SortField == "Def Sort") {
                SetSortGlyph(grid, ColPrefix, "Franchise", Direction);
                SetSortGlyph(grid, ColPrefix, "Order", Direction);
                SetSortGlyph(grid, ColPrefix, "Name", Direction);
                SortColName = SortField;
            } else {
                if (ChangeOrder) {
                    if (SortColName == SortField)
                        Ascending = !Ascending;
                    else
                        Ascending = true;
                    Direction = SortDirFromBool(Ascending);
                }
                SortColName = SortField;
                // A null query still updates the sort state and glyphs but leaves the grid's rows
                // as they are.
                if (Query != null) {
                	Query.SORT_FIELDS = Global.SArray(SortField);
                	Query.SORT_ORDERS = Global.SArray(Ascending ? "ascending" : "descending");
                	// The query is re-run with the new sort, and the result is rebound through the
                	// binding source.
                	setBSDS(grid, BS, dataFromDataSet(SQL.Query(ref Query), Query.TABLE));
                }
                SetSortGlyph(grid, ColPrefix, SortColName, SortOrder.None);
                SetSortGlyph(grid, ColPrefix, SortColName, Direction);
            }
        }

        /// <summary>
        /// Column names are built as ColPrefix plus SortField, with spaces removed when a prefix is
        /// given: "col" and "Release Date" give "colReleaseDate". A missing column name throws.
        /// </summary>
        private static void SetSortGlyph(DataGridView grid, string ColPrefix, string SortField, SortOrder Direction) {
            if (SortField != null) {
                if (ColPrefix != "")
                    SortField = SortField.Replace(" ", "");
                grid.Columns[ColPrefix + SortField].HeaderCell.SortGlyphDirection = Direction;
            }
        }

        public static SortOrder SortDirFromBool(bool Ascending) {
            return Ascending ? SortOrder.Ascending : SortOrder.Descending;
        }

        /// <summary>
        /// An empty message is ignored; otherwise the text is shown and the timer is started.
        /// </summary>
        public static void StatusSet(ToolStripStatusLabel StatusText, Timer StatusTimer, string Message) {
            if (Message != "") {
                StatusText.Text = Message;
                StatusTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Clears the message on the parent and the status label, and stops the timer.
        /// </summary>
        public static void StatusClear(DataFormNav parent, ToolStripStatusLabel StatusText, Timer StatusTimer) {
            parent.SetMessage("");
            StatusText.Text = "";
            StatusTimer.Enabled = false;
        }

        /// <summary>
        /// Turns a letter code into its character for the no-items status message; 66 reports 'B'.
        /// </summary>
        public static void GetDirError(int LetterNum) {
            GetDirError(GetFromASCI(LetterNum));
        }

        public static void GetDirError(string Message) {
            Media.getInstance().setStatus("There are no Media Items starting with '" + Message + "'!");
        }

        public static String[] SArray(String item) {
            String[] array = { item };
            return array;
        }

        /// <summary>
        /// Doubles single quotes for use inside quoted SQL text: "it's" becomes "it''s".
        /// </summary>
        public static String CleanText(string item) {
            return item.Replace("'", "''");
        }
        #endregion
        #region TextBox

        /// <summary>
        /// StartOnly trims only leading whitespace; otherwise both ends are trimmed.
        /// </summary>
        private static void Trim(TextBox TB, bool StartOnly) {
            TB.Text = StartOnly ? TB.Text.TrimStart() : TB.Text.Trim();
        }

        public static void TrimStart(TextBox TB) {
            Trim(TB, true);
        }

        public static void Trim(TextBox TB) {
            Trim(TB, false);
        }

        /// <summary>
        /// Returns the cleared cell's old value when Delete is pressed, and "" for any other key or
        /// when the row has no ID. Out-of-range errors are logged, not thrown.
        /// </summary>
        public static string KeyPressInCell(DataFormNav parent, DataGridView grid, String table, int IDFieldNum, bool initialised, bool CanUpdate, KeyEventArgs e) {
            String ret = "";
            try {
                ToolArea.GetInstance().AddToLog(grid, "Grid", "Key pressed in cell");
                if (grid.CurrentRow != null) {
                    object o = grid.CurrentRow.Cells[IDFieldNum].Value;
                    if (o != null) {
                        parent.SetCriteria(o.ToString());
                        // Delete clears the cell and saves the change right away. Int32 columns
                        // get DBNull because an empty string cannot be stored in them. The old
                        // value is returned. The ID is taken as criteria before the cell is cleared.
                        if (e.KeyCode.ToString() == "Delete") {
                            beginUpdate(parent, grid, IDFieldNum);
                            ret = grid.CurrentCell.Value.ToString();
                            Object temp = "";
                            if (grid.CurrentCell.ValueType.Name == "Int32")
                                temp = System.DBNull.Value;
                            grid.CurrentCell.Value = temp;
                            endUpdate(parent, grid, table, IDFieldNum, initialised, CanUpdate);
                        }
                    }
                }
            } catch (ArgumentOutOfRangeException a) {
                ToolArea.GetInstance().ErrToLog(grid, a.Message);
            }

            return ret;
        }
        #endregion
    }
}
