using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace MediaTracker
{
    public partial class Release : UserControl, DataFormNav
    {
        public bool initialised = false;
        public bool Ascending = true;

        /// <summary>
        /// Key passed to Global.getNextIDNumber to obtain the next Release ID when a row is added.
        /// </summary>
        public const string RID = "Next Release ID";

        // Field name prefix and column name prefix.
        public const string FIELD_PREFIX = "R";
        public const string COL_PREFIX = "ColumnR";

        /// <summary>
        /// Cell indexes of the hidden Release ID and Media ID columns; they must match the
        /// designer's column order.
        /// </summary>
        public const int URID_CELL_NUM = 0;
        public const int URMID_CELL_NUM = 1;

        /// <summary>
        /// Static so other forms can reach the grid and binding source; each new instance
        /// overwrites them.
        /// </summary>
        public static DataGridView RELEASE_DG;
        public static BindingSource RELEASE_BS;

        // Setting Defined Values.
        public bool settingDefVals;

        // Field to help in exception handling.
        public string message;
        public string criteria;

        // Determines if the Releases are stopped from reloading from GoBack.
        public bool StopRReload;
        public bool StopRReloadIncorrect;

        public bool newRowMode;
        public bool goBackU;
        public bool goBackI;
        public bool Inserting;
        public Point CellNum;
        public DataRow NewRow;

        public string SortColName;
        public static SQLQuery Query;

        public Release()
        {
            InitializeComponent();
            RELEASE_DG = DGRelease;
            RELEASE_BS = BSRelease;
            DGRelease.AutoGenerateColumns = false;
            // Mono's bound cells take neither the Int32 type of the number fields nor an empty entry
            // as null, as .NET's do; the number columns get cells that do.
            foreach (DataGridViewColumn column in new DataGridViewColumn[] { ColumnRSum, ColumnROut, ColumnRGot, ColumnRUsed })
                column.CellTemplate = new ReleaseNumberCell();

            initialised = true;

            // One shared query for all instances: select every field from Release filtered on
            // Media ID and ordered by Description; the column sort reuses it.
            Query = SQLQuery.Select("Release", null, null, false, Global.SArray("*"), null,
                    Global.SArray("Media ID"), null, Global.SArray(""), null, null, Global.SArray("Description"), null);
            ShowSortGlyphs();
        }

        /// <summary>
        /// An empty table name reloads all four lookup combo columns; LoadData also resets the edit
        /// and go-back state.
        /// </summary>
        public void ReloadForm(bool LoadData, String table)
        {
            if (table == "Language" || table == "")
                Global.SetDSComboBoxSorted(ColumnRLanguage, "Language");
            if (table == "State" || table == "")
                Global.SetDSComboBoxSorted(ColumnRState, "State");
            if (table == "Store" || table == "")
                Global.SetDSComboBoxSorted(ColumnRStore, "Store");
            if (table == "Source" || table == "")
                Global.SetDSComboBoxSorted(ColumnRSource, "Source");
            if (LoadData)
            {
                settingDefVals = false;
                StopRReload = false;
                StopRReloadIncorrect = false;
                newRowMode = false;
                message = "";
                criteria = "";
                goBackU = false;
                goBackI = false;
                Inserting = false;
                CellNum = new Point();
            }

            ShowSortGlyphs();
        }

        public void Initialise()
        {
            initialised = true;
            ShowSortGlyphs();
        }

        public void ShowSortGlyphs()
        {
            // Passing no binding source or query only shows the sort glyph of the column sorted on,
            // defaulting to Description, without reloading.
            Global.DoSort(RELEASE_DG, null, null, ref SortColName, ref Ascending, COL_PREFIX, SortColName ?? "Description", false);
        }

        // Set up the code for buttons.
        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            setStatus(Global.remove(this, DGRelease, "Release", URID_CELL_NUM));
        }

        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            Global.NewRow(RELEASE_DG, 2);
        }

        private void DGRelease_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // settingDefVals stays true while defaults are written so that endUpdate, which
            // receives this flag, can tell these writes apart from user edits.
            settingDefVals = true;
            // The new row is the current row when UserAddedRow fires, so CurrentCellAddress.Y
            // addresses it; the ID goes into cell 0 and the selected media's first cell into cell
            // 1, linking the release to that media.
            this.DGRelease[URID_CELL_NUM, this.DGRelease.CurrentCellAddress.Y].Value = Global.getNextIDNumber(RID).ToString();
            this.DGRelease[URMID_CELL_NUM, this.DGRelease.CurrentCellAddress.Y].Value = Global.getSelectedFieldValue(Media.MEDIA_DG, 0);
            Global.SetDefValues(this.DGRelease, FIELD_PREFIX);
            settingDefVals = false;
            // Set last, so the next CellEndEdit inserts the row instead of updating it.
            this.newRowMode = true;
            // Mono's grid shows the added row as its last row, with no empty row after it, and adds
            // a second row for it when the row's commit is announced. So the row is committed
            // unannounced; CancelEdit then finds nothing to cancel, ends the grid's new-row mode and
            // adds the empty row, and the current cell is put back.
            if (DGRelease.RowCount == BSRelease.Count)
            {
                DataGridViewCell cell = DGRelease.CurrentCell;
                BSRelease.RaiseListChangedEvents = false;
                BSRelease.EndEdit();
                BSRelease.RaiseListChangedEvents = true;
                DGRelease.CancelEdit();
                DGRelease.CurrentCell = cell;
            }
        }

        private void DGRelease_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Copy values to the values being updated.
            Global.beginUpdate(this, DGRelease, URID_CELL_NUM);
        }

        private void DGRelease_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A row added by the user is inserted on its first finished edit; every other edit
            // updates the existing record keyed by the Release ID cell.
            if (newRowMode)
                setStatus(Global.insert(this, DGRelease, "Release", NewRow, RID));
            else
                setStatus(Global.endUpdate(this, DGRelease, "Release", URID_CELL_NUM, initialised, settingDefVals));
        }

        private void DGRelease_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Deferred with BeginInvoke so doGoBack runs after the grid has finished entering the
            // cell, not inside the event.
            if (initialised)
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(doGoBack));
        }

        #region SortCode

        private void ReleaseDG_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Global.DoSort(DGRelease, BSRelease, Query, ref SortColName, ref Ascending, COL_PREFIX, DGRelease.Columns[e.ColumnIndex].HeaderText, true);
        }

        #endregion

        private void ReleaseDG_KeyUp(object sender, KeyEventArgs e)
        {
            Global.KeyPressInCell(this, DGRelease, "Release", URID_CELL_NUM, initialised, newRowMode, e);
        }

        private void setStatus(String Message)
        {
            // Status messages are dropped until the control is initialised.
            if (initialised)
                Media.getInstance().setStatus(Message);
        }

        public void SetMessage(String Message)
        {
            this.message = Message;
        }

        public void SetCriteria(String Criteria)
        {
            this.criteria = Criteria;
        }

        public void doGoBack()
        {
            if (!StopRReload)
            {
                Global.DoGoBack(this, DGRelease);
            }

            // StopRReload suppresses only one reload; it is cleared whether or not the reload was
            // skipped.
            this.StopRReload = false;
        }

        public void SetGoBackU(bool GoBackU) { this.goBackU = GoBackU; }
        public void SetGoBackI(bool GoBackI) { this.goBackI = GoBackI; }
        public void SetInserting(bool Inserting) { this.Inserting = Inserting; }
        public void SetNewRowMode(bool NewRowMode) { this.newRowMode = NewRowMode; }
        public void SetCellNum(Point CellNum) { this.CellNum = CellNum; }

        public String GetMessage() { return this.message; }
        public String GetCriteria() { return this.criteria; }
        public bool GetGoBackU() { return this.goBackU; }
        public bool GetGoBackI() { return this.goBackI; }
        public bool GetInserting() { return this.Inserting; }
        public bool GetNewRowMode() { return this.newRowMode; }
        public Point GetCellNum() { return this.CellNum; }
    }

    /// <summary>
    /// The Release grid, made to act as .NET's grid does where Mono's differs. Mono's grid starts
    /// adding a row as soon as its current cell enters the new row, and again each time the current
    /// cell moves during that add; here the add waits until an edit begins in the new row, and runs
    /// once.
    /// </summary>
    public class ReleaseGrid : DataGridView
    {
        private bool entering;
        private bool held;

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            bool outer = entering;
            if (rowIndex != NewRowIndex)
                held = false;
            entering = true;
            bool done = base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            entering = outer;
            return done;
        }

        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            if (entering)
                held = true;
            else
                base.OnUserAddedRow(e);
        }

        public override bool BeginEdit(bool selectAll)
        {
            if (held)
            {
                base.OnUserAddedRow(new DataGridViewRowEventArgs(Rows[NewRowIndex]));
                held = false;
            }
            return base.BeginEdit(selectAll);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            // Mono leaves a bound combo box on the item chosen last; as on .NET, it shows the cell's value.
            ComboBox box = e.Control as ComboBox;
            if (box != null)
                box.SelectedValue = CurrentCell.Value ?? DBNull.Value;
        }
    }

    /// <summary>
    /// A cell of a number column of the Release grid: it holds an Int32, so the Delete key stores
    /// DBNull in it, and an empty entry is the data source's null, so it is saved as Null.
    /// </summary>
    public class ReleaseNumberCell : DataGridViewTextBoxCell
    {
        public ReleaseNumberCell()
        {
            ValueType = typeof(int);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            if (Equals(formattedValue, cellStyle.NullValue))
                return cellStyle.DataSourceNullValue;
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
