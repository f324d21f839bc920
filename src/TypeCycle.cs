namespace MoneyBack
{
    /// <summary>
    /// Façon dont se ferme un cycle trouvé par l'Optimizer
    /// </summary>
    public enum TypeCycle
    {
        Incconu, Ronde, Translation
    }
}
