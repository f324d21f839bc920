/*
 * Result of a load: Localization fills Type, Message and Control only when loading fails.
 */
using System;

namespace MoneyBack
{
    public class Error
    {
        #region Attributs
        public TypeError Type;
        public string Message;
        public object Control;
        #endregion

        #region Constructeur
        public Error()
        {
        }
        #endregion
    }
}
