namespace MoneyBack
{
    /// <summary>
    /// Genre d'une erreur
    /// </summary>
    public enum TypeError
    {
        ParsingError, UncheckedCkbList, NonNumericValue, WrongNumericValue, UnfilledField, Comparison, WrongPersonName, UnknownError, WrongDate
    }
}
