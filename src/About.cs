/*
 * Shows a fixed-size window with the program icon, name and description, all texts taken from the
 * given Localization; its button closes it.
 */
using System;
using System.Windows.Forms;

namespace MoneyBack
{
    public partial class About : Form
    {
        #region Attributs
        public Localization Localize;
        #endregion

        // Constructeur
        public About(Localization Loca)
        {
            Localize = Loca;

            InitializeComponent();

            // Must follow InitializeComponent, which creates these controls and sets their default
            // French texts.
            this.Text = Localize.GetTranslation("About win title");
            lblName.Text = Localize.GetTranslation("About program name");
            lblDescription.Text = Localize.GetTranslation("About description text");
            btnClose.Text = Localize.GetTranslation("About close button");
        }

        #region Métodes Majeures
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
