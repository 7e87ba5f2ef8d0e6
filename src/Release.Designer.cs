namespace MediaTracker {
    partial class Release {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Release));
            this.DGRelease = new MediaTracker.ReleaseGrid();
            this.ColumnRReleaseID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRMediaID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnROut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRGot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRUsed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRState = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnRSource = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnRLanguage = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnRStore = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnRGained = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRPlayed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BSRelease = new System.Windows.Forms.BindingSource(this.components);
            this.BNRelease = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.DGRelease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSRelease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BNRelease)).BeginInit();
            this.BNRelease.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGRelease
            // 
            this.DGRelease.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGRelease.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnRReleaseID,
            this.ColumnRMediaID,
            this.ColumnRDescription,
            this.ColumnRSum,
            this.ColumnROut,
            this.ColumnRGot,
            this.ColumnRUsed,
            this.ColumnRState,
            this.ColumnRSource,
            this.ColumnRLanguage,
            this.ColumnRStore,
            this.ColumnRGained,
            this.ColumnRPlayed,
            this.ColumnRPrice});
            this.DGRelease.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGRelease.Location = new System.Drawing.Point(0, 0);
            this.DGRelease.MaximumSize = new System.Drawing.Size(2000, 270);
            this.DGRelease.MinimumSize = new System.Drawing.Size(500, 220);
            this.DGRelease.MultiSelect = false;
            this.DGRelease.Name = "DGRelease";
            this.DGRelease.RowTemplate.Height = 24;
            this.DGRelease.Size = new System.Drawing.Size(1000, 270);
            this.DGRelease.TabIndex = 3;
            this.DGRelease.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DGRelease_CellBeginEdit);
            this.DGRelease.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGRelease_CellEndEdit);
            this.DGRelease.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGRelease_CellEnter);
            this.DGRelease.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ReleaseDG_ColumnHeaderMouseClick);
            this.DGRelease.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.DGRelease_UserAddedRow);
            this.DGRelease.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ReleaseDG_KeyUp);
            // 
            // ColumnRReleaseID
            // 
            this.ColumnRReleaseID.DataPropertyName = "Release ID";
            this.ColumnRReleaseID.HeaderText = "Release ID";
            this.ColumnRReleaseID.Name = "ColumnRReleaseID";
            this.ColumnRReleaseID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnRReleaseID.Visible = false;
            // 
            // ColumnRMediaID
            // 
            this.ColumnRMediaID.DataPropertyName = "Media ID";
            this.ColumnRMediaID.HeaderText = "Media ID";
            this.ColumnRMediaID.Name = "ColumnRMediaID";
            this.ColumnRMediaID.ReadOnly = true;
            this.ColumnRMediaID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnRMediaID.Visible = false;
            // 
            // ColumnRDescription
            // 
            this.ColumnRDescription.DataPropertyName = "Description";
            this.ColumnRDescription.HeaderText = "Description";
            this.ColumnRDescription.Name = "ColumnRDescription";
            this.ColumnRDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnRDescription.Width = 155;
            // 
            // ColumnRSum
            // 
            this.ColumnRSum.DataPropertyName = "Sum";
            this.ColumnRSum.HeaderText = "Sum";
            this.ColumnRSum.Name = "ColumnRSum";
            this.ColumnRSum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnRSum.Width = 60;
            // 
            // ColumnROut
            // 
            this.ColumnROut.DataPropertyName = "Out";
            this.ColumnROut.HeaderText = "Out";
            this.ColumnROut.Name = "ColumnROut";
            this.ColumnROut.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnROut.Width = 60;
            // 
            // ColumnRGot
            // 
            this.ColumnRGot.DataPropertyName = "Got";
            this.ColumnRGot.HeaderText = "Got";
            this.ColumnRGot.Name = "ColumnRGot";
            this.ColumnRGot.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnRGot.Width = 60;
            // 
            // ColumnRUsed
            // 
            this.ColumnRUsed.DataPropertyName = "Used";
            this.ColumnRUsed.HeaderText = "Used";
            this.ColumnRUsed.Name = "ColumnRUsed";
            this.ColumnRUsed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnRUsed.Width = 60;
            // 
            // ColumnRState
            // 
            this.ColumnRState.DataPropertyName = "State";
            this.ColumnRState.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColumnRState.HeaderText = "State";
            this.ColumnRState.Name = "ColumnRState";
            this.ColumnRState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnRState.Width = 150;
            // 
            // ColumnRSource
            // 
            this.ColumnRSource.DataPropertyName = "Source";
            this.ColumnRSource.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColumnRSource.HeaderText = "Source";
            this.ColumnRSource.Name = "ColumnRSource";
            this.ColumnRSource.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnRLanguage
            // 
            this.ColumnRLanguage.DataPropertyName = "Language";
            this.ColumnRLanguage.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColumnRLanguage.HeaderText = "Language";
            this.ColumnRLanguage.Name = "ColumnRLanguage";
            this.ColumnRLanguage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnRStore
            // 
            this.ColumnRStore.DataPropertyName = "Store";
            this.ColumnRStore.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColumnRStore.HeaderText = "Store";
            this.ColumnRStore.Name = "ColumnRStore";
            this.ColumnRStore.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnRGained
            // 
            this.ColumnRGained.DataPropertyName = "Gained";
            this.ColumnRGained.HeaderText = "Gained";
            this.ColumnRGained.Name = "ColumnRGained";
            this.ColumnRGained.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnRGained.Width = 75;
            // 
            // ColumnRPlayed
            // 
            this.ColumnRPlayed.DataPropertyName = "Played";
            this.ColumnRPlayed.HeaderText = "Played";
            this.ColumnRPlayed.Name = "ColumnRPlayed";
            this.ColumnRPlayed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnRPlayed.Width = 75;
            // 
            // ColumnRPrice
            // 
            this.ColumnRPrice.DataPropertyName = "Price";
            this.ColumnRPrice.HeaderText = "Price";
            this.ColumnRPrice.Name = "ColumnRPrice";
            this.ColumnRPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnRPrice.Width = 60;
            // 
            // BNRelease
            // 
            this.BNRelease.AddNewItem = null;
            this.BNRelease.BindingSource = this.BSRelease;
            this.BNRelease.CountItem = this.bindingNavigatorCountItem;
            this.BNRelease.DeleteItem = null;
            this.BNRelease.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BNRelease.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem});
            this.BNRelease.Location = new System.Drawing.Point(0, 273);
            this.BNRelease.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.BNRelease.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.BNRelease.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.BNRelease.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.BNRelease.Name = "BNRelease";
            this.BNRelease.PositionItem = this.bindingNavigatorPositionItem;
            this.BNRelease.Size = new System.Drawing.Size(1000, 27);
            this.BNRelease.TabIndex = 4;
            this.BNRelease.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(45, 24);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 24);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 24);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 27);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(57, 27);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 24);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 24);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 24);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            this.bindingNavigatorAddNewItem.Click += new System.EventHandler(this.bindingNavigatorAddNewItem_Click);
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 24);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
            // 
            // Release
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BNRelease);
            this.Controls.Add(this.DGRelease);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(2000, 300);
            this.MinimumSize = new System.Drawing.Size(500, 250);
            this.Name = "Release";
            this.Size = new System.Drawing.Size(1000, 300);
            ((System.ComponentModel.ISupportInitialize)(this.DGRelease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSRelease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BNRelease)).EndInit();
            this.BNRelease.ResumeLayout(false);
            this.BNRelease.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private MediaTracker.ReleaseGrid DGRelease;
        private System.Windows.Forms.BindingSource BSRelease;
        private System.Windows.Forms.BindingNavigator BNRelease;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRReleaseID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRMediaID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRSum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnROut;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRGot;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRUsed;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnRState;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnRSource;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnRLanguage;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnRStore;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRGained;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRPlayed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRPrice;


    }
}
