namespace MoneyBack
{
    partial class Graphs
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbDebts = new System.Windows.Forms.GroupBox();
            this.gViewerDebts = new Microsoft.Glee.GraphViewerGDI.GViewer();
            this.gbUnop = new System.Windows.Forms.GroupBox();
            this.gViewerUnop = new Microsoft.Glee.GraphViewerGDI.GViewer();
            this.gbOp = new System.Windows.Forms.GroupBox();
            this.gViewerOp = new Microsoft.Glee.GraphViewerGDI.GViewer();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbDebts.SuspendLayout();
            this.gbUnop.SuspendLayout();
            this.gbOp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.Controls.Add(this.gbDebts, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbUnop, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbOp, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gbDebts
            // 
            this.gbDebts.Controls.Add(this.gViewerDebts);
            this.gbDebts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDebts.Name = "gbDebts";
            this.gbDebts.TabIndex = 0;
            this.gbDebts.TabStop = false;
            this.gbDebts.Text = "Dettes par dépense";
            // 
            // gViewerDebts
            // 
            this.gViewerDebts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gViewerDebts.Name = "gViewerDebts";
            this.gViewerDebts.TabIndex = 0;
            // 
            // gbUnop
            // 
            this.gbUnop.Controls.Add(this.gViewerUnop);
            this.gbUnop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUnop.Name = "gbUnop";
            this.gbUnop.TabIndex = 1;
            this.gbUnop.TabStop = false;
            this.gbUnop.Text = "Dettes avant optimisation";
            // 
            // gViewerUnop
            // 
            this.gViewerUnop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gViewerUnop.Name = "gViewerUnop";
            this.gViewerUnop.TabIndex = 0;
            // 
            // gbOp
            // 
            this.gbOp.Controls.Add(this.gViewerOp);
            this.gbOp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOp.Name = "gbOp";
            this.gbOp.TabIndex = 2;
            this.gbOp.TabStop = false;
            this.gbOp.Text = "Remboursements optimisés";
            // 
            // gViewerOp
            // 
            this.gViewerOp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gViewerOp.Name = "gViewerOp";
            this.gViewerOp.TabIndex = 0;
            // 
            // Graphs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(960, 420);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Graphs";
            this.Text = "Graphes";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbDebts.ResumeLayout(false);
            this.gbUnop.ResumeLayout(false);
            this.gbOp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbDebts;
        private Microsoft.Glee.GraphViewerGDI.GViewer gViewerDebts;
        private System.Windows.Forms.GroupBox gbUnop;
        private Microsoft.Glee.GraphViewerGDI.GViewer gViewerUnop;
        private System.Windows.Forms.GroupBox gbOp;
        private Microsoft.Glee.GraphViewerGDI.GViewer gViewerOp;
    }
}
