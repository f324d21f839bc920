using System.Windows.Forms;
using Xunit;

namespace MoneyBack.Tests
{
    public class JobsTests
    {
        [Fact]
        public void Start_OpensInFrenchWithTheHomeButtons()
        {
            Moneyback app = Ui.NewProgram();
            Assert.Equal("Fichier", Ui.Get<ToolStripMenuItem>(app, "menuToolStripMenuItem").Text);
            Assert.Equal("Créer un cahier", Ui.Get<Control>(app, "btnCreate").Text);
            Assert.Equal("Charger un cahier", Ui.Get<Control>(app, "btnLoad").Text);
            Assert.False(Ui.Get<Control>(app, "MenuLeft").Visible);
        }

        [Fact]
        public void About_ShowsItsTextsAndCloses()
        {
            Moneyback app = Ui.NewProgram();
            string name = null;
            Ui.Run(() => Ui.Call(app, "aProposToolStripMenuItem_Click"), form =>
            {
                name = form.Text;
                ((Button)form.Controls["btnClose"]).PerformClick();
            });
            Assert.Equal("A propos", name);
        }
    }
}
