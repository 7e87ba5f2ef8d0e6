namespace MediaTracker {
    partial class Media {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.DGMedia = new System.Windows.Forms.DataGridView();
            this.ColumnMID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMFranchise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BSMedia = new System.Windows.Forms.BindingSource(this.components);
            // The tool area comes first: the Release panel logs to it while it is made.
            this.toolArea1 = new MediaTracker.ToolArea();
            this.release1 = new MediaTracker.Release();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DGMedia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSMedia)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGMedia
            // 
            this.DGMedia.AllowUserToAddRows = false;
            this.DGMedia.AllowUserToDeleteRows = false;
            this.DGMedia.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGMedia.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnMID,
            this.ColumnMName,
            this.ColumnMFranchise,
            this.ColumnMOrder});
            this.DGMedia.Dock = System.Windows.Forms.DockStyle.Left;
            this.DGMedia.MultiSelect = false;
            this.DGMedia.Name = "DGMedia";
            this.DGMedia.ReadOnly = true;
            this.DGMedia.RowTemplate.Height = 24;
            this.DGMedia.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGMedia.Size = new System.Drawing.Size(440, 620);
            this.DGMedia.TabIndex = 0;
            this.DGMedia.SelectionChanged += new System.EventHandler(this.DGMedia_SelectionChanged);
            // 
            // ColumnMID
            // 
            this.ColumnMID.DataPropertyName = "ID";
            this.ColumnMID.HeaderText = "ID";
            this.ColumnMID.Name = "ColumnMID";
            this.ColumnMID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnMID.Visible = false;
            // 
            // ColumnMName
            // 
            this.ColumnMName.DataPropertyName = "Name";
            this.ColumnMName.HeaderText = "Name";
            this.ColumnMName.Name = "ColumnMName";
            this.ColumnMName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnMName.Width = 180;
            // 
            // ColumnMFranchise
            // 
            this.ColumnMFranchise.DataPropertyName = "Franchise";
            this.ColumnMFranchise.HeaderText = "Franchise";
            this.ColumnMFranchise.Name = "ColumnMFranchise";
            this.ColumnMFranchise.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnMFranchise.Width = 120;
            // 
            // ColumnMOrder
            // 
            this.ColumnMOrder.DataPropertyName = "Order";
            this.ColumnMOrder.HeaderText = "Order";
            this.ColumnMOrder.Name = "ColumnMOrder";
            this.ColumnMOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnMOrder.Width = 70;
            // 
            // toolArea1
            // 
            this.toolArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolArea1.Name = "toolArea1";
            this.toolArea1.TabIndex = 2;
            // 
            // release1
            // 
            this.release1.Dock = System.Windows.Forms.DockStyle.Top;
            this.release1.Name = "release1";
            this.release1.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusText});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 3;
            // 
            // StatusText
            // 
            this.StatusText.Name = "StatusText";
            // 
            // StatusTimer
            // 
            this.StatusTimer.Interval = 5000;
            this.StatusTimer.Tick += new System.EventHandler(this.StatusTimer_Tick);
            // 
            // Media
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1440, 640);
            this.Controls.Add(this.toolArea1);
            this.Controls.Add(this.release1);
            this.Controls.Add(this.DGMedia);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Media";
            this.Text = "MediaTracker";
            this.Load += new System.EventHandler(this.Media_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGMedia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSMedia)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView DGMedia;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMFranchise;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMOrder;
        private System.Windows.Forms.BindingSource BSMedia;
        private MediaTracker.ToolArea toolArea1;
        private MediaTracker.Release release1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusText;
        private System.Windows.Forms.Timer StatusTimer;
    }
}
