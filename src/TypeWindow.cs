namespace MoneyBack
{
    /// <summary>
    /// Fenêtre à laquelle appartient un texte du dictionnaire
    /// </summary>
    public enum TypeWindow
    {
        Main, NewBook, About, Graphs, Translator
    }
}
