/*
 * Parses pt-BR numbers, so "1.500,25" becomes 1500.25; null or unparseable text yields 0.
 */
using System.Globalization;

namespace Kcms.Class
{
    public static class ConvertValue
    {
        public static decimal ToDecimal(string Valor)
        {
            decimal Retorno;
            return decimal.TryParse(Valor, NumberStyles.Number, CultureInfo.GetCultureInfo("pt-BR"), out Retorno) ? Retorno : 0;
        }
    }
}
