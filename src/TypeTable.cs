namespace MoneyBack
{
    /// <summary>
    /// Genre de table à afficher
    /// </summary>
    public enum TypeTable
    {
        listDebits
    }
}
