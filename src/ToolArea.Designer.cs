namespace MediaTracker {
    partial class ToolArea {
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
            this.LBLog = new System.Windows.Forms.ListBox();
            this.LStats = new System.Windows.Forms.Label();
            this.CBFranchises = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // LBLog
            // 
            this.LBLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBLog.IntegralHeight = false;
            this.LBLog.Name = "LBLog";
            this.LBLog.TabIndex = 0;
            // 
            // LStats
            // 
            this.LStats.Dock = System.Windows.Forms.DockStyle.Top;
            this.LStats.Name = "LStats";
            this.LStats.Size = new System.Drawing.Size(1000, 24);
            this.LStats.TabIndex = 1;
            // 
            // CBFranchises
            // 
            this.CBFranchises.Dock = System.Windows.Forms.DockStyle.Right;
            this.CBFranchises.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.CBFranchises.Name = "CBFranchises";
            this.CBFranchises.Size = new System.Drawing.Size(250, 300);
            this.CBFranchises.TabIndex = 2;
            // 
            // ToolArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LBLog);
            this.Controls.Add(this.CBFranchises);
            this.Controls.Add(this.LStats);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ToolArea";
            this.Size = new System.Drawing.Size(1000, 300);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox LBLog;
        private System.Windows.Forms.Label LStats;
        private System.Windows.Forms.ComboBox CBFranchises;
    }
}
