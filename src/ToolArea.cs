using System;
using System.Windows.Forms;

namespace MediaTracker
{
    public partial class ToolArea : UserControl
    {
        /// <summary>
        /// True once the one instance exists; SQL.Select calls FillRelatedFranchises only then.
        /// </summary>
        public static bool initialised = false;
        private static ToolArea Instance;

        public ToolArea()
        {
            InitializeComponent();
            Instance = this;
            initialised = true;
            UpdateStats();
        }

        public static ToolArea GetInstance()
        {
            return Instance;
        }

        public void AddToLog(DataGridView grid, String type, String message)
        {
            LBLog.Items.Add(type + " " + grid.Name + ": " + message);
            LBLog.TopIndex = LBLog.Items.Count - 1;
        }

        public void ErrToLog(DataGridView grid, String message)
        {
            AddToLog(grid, "Err.", message);
        }

        public void UpdateStats()
        {
            SQLQuery query = null;
            LStats.Text = "Media: " + Global.SelectAllR(SQL.T_MEDIA, SQL.F_M_ID, ref query).Rows.Count
                + "    Releases: " + Global.SelectAllR(SQL.T_RELEASE, "Release ID", ref query).Rows.Count;
        }

        /// <summary>
        /// Lists the franchises of a Media SELECT through a DISTINCT copy of it that keeps its WHERE.
        /// The copy is DISTINCT, so its own run does not refill the list; other tables leave it as
        /// it is.
        /// </summary>
        public void FillRelatedFranchises(SQLQuery query)
        {
            if (query.TABLE == SQL.T_MEDIA && !query.IS_DISTINCT)
            {
                SQLQuery franchises = query.Copy();
                franchises.IS_DISTINCT = true;
                franchises.ITEMS = Global.SArray(SQL.F_M_FRANCHISE);
                franchises.SORT_FIELDS = Global.SArray(SQL.F_M_FRANCHISE);
                franchises.SORT_ORDERS = null;
                CBFranchises.Items.Clear();
                Global.PopulateCB(CBFranchises, SQL.Query(ref franchises), SQL.T_MEDIA);
            }
        }
    }
}
