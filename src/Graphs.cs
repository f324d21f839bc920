/*
 * Shows three graph viewers side by side, each given a graph built by the caller: debts per
 * expense, debts before optimisation and optimised repayments. The window and group box titles
 * come from the given Localization.
 */
using System;
using System.Windows.Forms;

namespace MoneyBack
{
    public partial class Graphs : Form
    {
        #region Attributs
        public Localization Localize;
        #endregion

        // Constructeur
        /// <summary>
        /// Shows side by side the debts per expense, the debts before optimisation and the
        /// optimised repayments.
        /// </summary>
        public Graphs(Microsoft.Glee.Drawing.Graph graph, Microsoft.Glee.Drawing.Graph graphUnop,
            Microsoft.Glee.Drawing.Graph graphOp, Localization Loca)
        {
            Localize = Loca;

            InitializeComponent();

            // The viewers only exist once InitializeComponent has run, so the graphs and
            // translated titles are set after it.
            gViewerDebts.Graph = graph;
            gViewerUnop.Graph = graphUnop;
            gViewerOp.Graph = graphOp;

            this.Text = Localize.GetTranslation("Graphs win title");
            gbDebts.Text = Localize.GetTranslation("Graphs debts per expense");
            gbUnop.Text = Localize.GetTranslation("Graphs debts before optimisation");
            gbOp.Text = Localize.GetTranslation("Graphs optimised repayments");
        }
    }
}
