namespace Kcms.Class
{
    public static class ConvertValue
    {
        public static decimal ToDecimal(string Valor)
        {
            decimal Retorno;
            return decimal.TryParse(Valor, out Retorno) ? Retorno : 0;
        }
    }
}
