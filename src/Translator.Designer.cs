namespace MoneyBack
{
    partial class Translator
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
            this.dgvTerms = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Window = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TradText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCulture = new System.Windows.Forms.Label();
            this.tbxCulture = new System.Windows.Forms.TextBox();
            this.btnLoad = new Ascend.Windows.Forms.GradientNavigationButton();
            this.btnSave = new Ascend.Windows.Forms.GradientNavigationButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerms)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvTerms
            // 
            this.dgvTerms.AllowUserToAddRows = false;
            this.dgvTerms.AllowUserToDeleteRows = false;
            this.dgvTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTerms.BackgroundColor = System.Drawing.Color.White;
            this.dgvTerms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTerms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Description,
            this.Window,
            this.Type,
            this.TradText});
            this.dgvTerms.Location = new System.Drawing.Point(12, 44);
            this.dgvTerms.Name = "dgvTerms";
            this.dgvTerms.RowHeadersVisible = false;
            this.dgvTerms.Size = new System.Drawing.Size(660, 370);
            this.dgvTerms.TabIndex = 2;
            // 
            // Id
            // 
            this.Id.Name = "Id";
            this.Id.Visible = false;
            // 
            // Description
            // 
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Width = 230;
            // 
            // Window
            // 
            this.Window.HeaderText = "Fenêtre";
            this.Window.Name = "Window";
            this.Window.ReadOnly = true;
            this.Window.Width = 70;
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Width = 60;
            // 
            // TradText
            // 
            this.TradText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TradText.HeaderText = "Texte";
            this.TradText.Name = "TradText";
            // 
            // lblCulture
            // 
            this.lblCulture.AutoSize = true;
            this.lblCulture.Location = new System.Drawing.Point(12, 16);
            this.lblCulture.Name = "lblCulture";
            this.lblCulture.Size = new System.Drawing.Size(50, 13);
            this.lblCulture.TabIndex = 0;
            this.lblCulture.Text = "Culture :";
            // 
            // tbxCulture
            // 
            this.tbxCulture.Location = new System.Drawing.Point(120, 13);
            this.tbxCulture.Name = "tbxCulture";
            this.tbxCulture.Size = new System.Drawing.Size(100, 20);
            this.tbxCulture.TabIndex = 1;
            // 
            // btnLoad
            // 
            this.btnLoad.ActiveOnClick = false;
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnLoad.HighlightGradientLowColor = System.Drawing.Color.LightSkyBlue;
            this.btnLoad.Image = global::MoneyBack.Properties.Resources.book_go;
            this.btnLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoad.Location = new System.Drawing.Point(448, 424);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnLoad.Size = new System.Drawing.Size(106, 26);
            this.btnLoad.TabIndex = 3;
            this.btnLoad.Text = "Charger...";
            this.btnLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            this.btnSave.ActiveOnClick = false;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnSave.HighlightGradientLowColor = System.Drawing.Color.LightSkyBlue;
            this.btnSave.Image = global::MoneyBack.Properties.Resources.accept;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(566, 424);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnSave.Size = new System.Drawing.Size(106, 26);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Enregistrer";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // Translator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(684, 462);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.tbxCulture);
            this.Controls.Add(this.lblCulture);
            this.Controls.Add(this.dgvTerms);
            this.Name = "Translator";
            this.Text = "Traducteur";
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerms)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvTerms;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Window;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn TradText;
        private System.Windows.Forms.Label lblCulture;
        private System.Windows.Forms.TextBox tbxCulture;
        private Ascend.Windows.Forms.GradientNavigationButton btnLoad;
        private Ascend.Windows.Forms.GradientNavigationButton btnSave;
    }
}
