/*
 * Abstract contract a scale driver implements: open a numbered port, read a weight, close.
 */
namespace IT_ABS
{
    public abstract class DLL_BALANCA
    {
        public abstract bool AbrirPorta(int PortaCom);

        public abstract bool FecharPorta();

        public abstract bool PegarPeso(out decimal Peso, int tentativasPesagem);
    }
}
