namespace MoneyBack
{
    partial class NewBook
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
            this.lblNom = new System.Windows.Forms.Label();
            this.tbxNameNewBook = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnValidAdding = new Ascend.Windows.Forms.GradientNavigationButton();
            this.btnCancelAdding = new Ascend.Windows.Forms.GradientNavigationButton();
            this.dgvPerson = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbDepPersos = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPerson)).BeginInit();
            this.gbDepPersos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNom
            // 
            this.lblNom.AutoSize = true;
            this.lblNom.Location = new System.Drawing.Point(30, 94);
            this.lblNom.Name = "lblNom";
            this.lblNom.Size = new System.Drawing.Size(82, 13);
            this.lblNom.TabIndex = 0;
            this.lblNom.Text = "Nom du cahier :";
            // 
            // tbxNameNewBook
            // 
            this.tbxNameNewBook.Location = new System.Drawing.Point(118, 91);
            this.tbxNameNewBook.Name = "tbxNameNewBook";
            this.tbxNameNewBook.Size = new System.Drawing.Size(175, 20);
            this.tbxNameNewBook.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(78, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(216, 60);
            this.label2.TabIndex = 58;
            this.label2.Text = "Veuillez entrer le nom de votre cahier ainsi\r\nque le nom des différents participants...\r\n/!\\ Les participants sans prénom ne seront \r\npas ajoutés. /!\\ ";
            // 
            // btnValidAdding
            // 
            this.btnValidAdding.ActiveOnClick = false;
            this.btnValidAdding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValidAdding.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValidAdding.HighlightGradientLowColor = System.Drawing.Color.LightSkyBlue;
            this.btnValidAdding.Image = global::MoneyBack.Properties.Resources.accept;
            this.btnValidAdding.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnValidAdding.Location = new System.Drawing.Point(27, 317);
            this.btnValidAdding.Name = "btnValidAdding";
            this.btnValidAdding.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnValidAdding.Size = new System.Drawing.Size(106, 26);
            this.btnValidAdding.TabIndex = 60;
            this.btnValidAdding.Text = "Valider";
            this.btnValidAdding.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnValidAdding.Click += new System.EventHandler(this.btnValidAdding_Click);
            // 
            // btnCancelAdding
            // 
            this.btnCancelAdding.ActiveOnClick = false;
            this.btnCancelAdding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelAdding.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelAdding.HighlightGradientLowColor = System.Drawing.Color.LightSkyBlue;
            this.btnCancelAdding.Image = global::MoneyBack.Properties.Resources.arrow_redo;
            this.btnCancelAdding.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelAdding.Location = new System.Drawing.Point(181, 317);
            this.btnCancelAdding.Name = "btnCancelAdding";
            this.btnCancelAdding.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnCancelAdding.Size = new System.Drawing.Size(106, 26);
            this.btnCancelAdding.TabIndex = 61;
            this.btnCancelAdding.Text = "Annuler";
            this.btnCancelAdding.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancelAdding.Click += new System.EventHandler(this.btnCancelAdding_Click);
            // 
            // dgvPerson
            // 
            this.dgvPerson.AllowUserToDeleteRows = false;
            this.dgvPerson.AllowUserToOrderColumns = true;
            this.dgvPerson.AllowUserToResizeColumns = false;
            this.dgvPerson.AllowUserToResizeRows = false;
            this.dgvPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPerson.BackgroundColor = System.Drawing.Color.White;
            this.dgvPerson.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvPerson.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPerson.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dgvPerson.Location = new System.Drawing.Point(6, 17);
            this.dgvPerson.Name = "dgvPerson";
            this.dgvPerson.RowHeadersVisible = false;
            this.dgvPerson.RowHeadersWidth = 20;
            this.dgvPerson.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvPerson.Size = new System.Drawing.Size(275, 135);
            this.dgvPerson.TabIndex = 50;
            this.dgvPerson.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPerson_CellEndEdit);
            this.dgvPerson.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPerson_CellContentClick);
            this.dgvPerson.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvPerson_UserAddedRow);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            // 
            // gbDepPersos
            // 
            this.gbDepPersos.Controls.Add(this.pictureBox1);
            this.gbDepPersos.Controls.Add(this.dgvPerson);
            this.gbDepPersos.Location = new System.Drawing.Point(6, 117);
            this.gbDepPersos.Name = "gbDepPersos";
            this.gbDepPersos.Size = new System.Drawing.Size(287, 158);
            this.gbDepPersos.TabIndex = 62;
            this.gbDepPersos.TabStop = false;
            this.gbDepPersos.Text = "       Ajouter des participants : ";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MoneyBack.Properties.Resources.user_add;
            this.pictureBox1.Location = new System.Drawing.Point(7, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 17);
            this.pictureBox1.TabIndex = 63;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::MoneyBack.Properties.Resources.MB;
            this.pictureBox2.Location = new System.Drawing.Point(12, 18);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(60, 60);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 63;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::MoneyBack.Properties.Resources.book_edit;
            this.pictureBox3.Location = new System.Drawing.Point(13, 94);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 17);
            this.pictureBox3.TabIndex = 64;
            this.pictureBox3.TabStop = false;
            // 
            // NewBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(306, 355);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.gbDepPersos);
            this.Controls.Add(this.btnCancelAdding);
            this.Controls.Add(this.btnValidAdding);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxNameNewBook);
            this.Controls.Add(this.lblNom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "NewBook";
            this.Text = "NewBook";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPerson)).EndInit();
            this.gbDepPersos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNom;
        private System.Windows.Forms.TextBox tbxNameNewBook;
        private System.Windows.Forms.Label label2;
        private Ascend.Windows.Forms.GradientNavigationButton btnValidAdding;
        private Ascend.Windows.Forms.GradientNavigationButton btnCancelAdding;
        private System.Windows.Forms.DataGridView dgvPerson;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.GroupBox gbDepPersos;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
