namespace MoneyBack
{
    /// <summary>
    /// Texte traduit d'un terme du dictionnaire, repéré par son id
    /// </summary>
    public class Translation
    {
        private int id;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string tradTerm;
        public string TradTerm
        {
            get { return tradTerm; }
            set { tradTerm = value; }
        }

        public Translation(int i, string t)
        {
            this.id = i;
            this.tradTerm = t;
        }
    }
}
