using System;
using System.Windows.Forms;
using System.Drawing;

namespace MediaTracker
{
    public partial class Media : Form, DataFormNav
    {
        public bool Ascending = true;

        /// <summary>
        /// Static so the Release panel and Global can reach the media grid; cell 0 of the chosen
        /// row is its Media ID.
        /// </summary>
        public static DataGridView MEDIA_DG;
        private static Media Instance;

        // Field to help in exception handling.
        public string message;
        public string criteria;

        public bool newRowMode;
        public bool goBackU;
        public bool goBackI;
        public bool Inserting;
        public Point CellNum;

        public string SortColName;
        public SQLQuery Query;

        public Media()
        {
            InitializeComponent();
            Instance = this;
            MEDIA_DG = DGMedia;
            DGMedia.AutoGenerateColumns = false;

            release1.ReloadForm(true, "");
        }

        private void Media_Load(object sender, EventArgs e)
        {
            // Loaded once the window's handle exists: the first chosen row loads the Release grid,
            // whose CellEnter handler calls BeginInvoke.
            // Every media item in the default sort: Franchise, Order, then Name.
            Query = SQLQuery.Select(SQL.T_MEDIA, null, null, false, Global.SArray(SQL.ALL), null,
                    null, null, null, null, null, SQL.DEF_SORT_FIELD, null);
            Global.setBSDS(DGMedia, BSMedia, Global.dataFromDataSet(SQL.Query(ref Query), SQL.T_MEDIA));
            Global.DoSort(DGMedia, null, null, ref SortColName, ref Ascending, "ColumnM", "Def Sort", false);
        }

        public static Media getInstance()
        {
            return Instance;
        }

        private void DGMedia_SelectionChanged(object sender, EventArgs e)
        {
            // Shows the releases of the chosen media item; the Release panel starts afresh, clearing
            // the edit and go-back state that a refused insert or edit leaves. The Media table is
            // no lookup, so the combo columns are not reloaded.
            release1.ReloadForm(true, SQL.T_MEDIA);
            // Unbound first: Mono's grid keeps the old list position and throws when the new list
            // is shorter.
            Release.RELEASE_DG.DataSource = null;
            Global.setBSDS(Release.RELEASE_DG, Release.RELEASE_BS, Global.SelectRelease(Release.Query, Global.getSelectedFieldValue(MEDIA_DG, 0)));
        }

        public void setStatus(String Message)
        {
            Global.StatusSet(StatusText, StatusTimer, Message);
        }

        private void StatusTimer_Tick(object sender, EventArgs e)
        {
            Global.StatusClear(this, StatusText, StatusTimer);
        }

        public void SetMessage(String Message)
        {
            this.message = Message;
        }

        public void SetCriteria(String Criteria)
        {
            this.criteria = Criteria;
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
}
