namespace MoneyBack
{
    /// <summary>
    /// Genre d'un texte du dictionnaire
    /// </summary>
    public enum TypeType
    {
        Menu, Title, Label, Button, Column, Message
    }
}
