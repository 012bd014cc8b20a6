using System.Globalization;

namespace Kcms.Class
{
    public static class ConvertValue
    {
        public static decimal ToDecimal(string Valor)
        {
            decimal Retorno;
            return decimal.TryParse(Valor, NumberStyles.Number, new CultureInfo("pt-BR"), out Retorno) ? Retorno : 0;
        }
    }
}
