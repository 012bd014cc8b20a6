/*
 * Checks the FLZ scale driver through DLL_BALANCA: tests write a COM1 file of lines in a fresh
 * working directory, then check the open, weigh and close results and the error log.
 */
using System;
using System.IO;
using IT_ABS;
using Xunit;

public class FLZTests
{
    DLL_BALANCA Balanca = new FLZ.FLZ();

    /// <summary>
    /// xUnit builds a new instance for each test, so each test runs in its own empty temporary
    /// folder.
    /// </summary>
    public FLZTests()
    {
        string Pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(Pasta);
        Directory.SetCurrentDirectory(Pasta);
    }

    [Fact]
    public void AbrePesaEFecha()
    {
        File.WriteAllText("COM1", "00000\n01500\n00150\n");
        Assert.True(Balanca.AbrirPorta(1));
        // With three attempts, 1500 is expected rather than the leading zero reading.
        Assert.True(Balanca.PegarPeso(out decimal Peso, 3));
        Assert.Equal(1500m, Peso);
        Assert.True(Balanca.PegarPeso(out Peso, 1));
        Assert.Equal(1.5m, Peso);
        Assert.True(Balanca.FecharPorta());
        Assert.False(Balanca.FecharPorta());
    }

    [Fact]
    public void PortaInexistenteNaoAbre()
    {
        Assert.False(Balanca.AbrirPorta(9));
    }

    [Fact]
    public void PegarPesoZeroNenhumaTentativaELeituraCurta()
    {
        File.WriteAllText("COM1", "00000\n5\n");
        Assert.True(Balanca.AbrirPorta(1));
        Assert.True(Balanca.PegarPeso(out decimal Peso, 1));
        Assert.Equal(0m, Peso);
        // Zero attempts must fail and still leave Peso at 0.
        Assert.False(Balanca.PegarPeso(out Peso, 0));
        Assert.Equal(0m, Peso);
        Assert.False(Balanca.PegarPeso(out Peso, 1));
        Assert.Equal(0m, Peso);
        Balanca.FecharPorta();
    }

    [Fact]
    public void SemP05NaoAbreERegistraErro()
    {
        string Dll = Path.Combine(AppContext.BaseDirectory, "P05.DLL");
        string Log = Path.Combine(AppContext.BaseDirectory, "Erros.log");
        // Deleting first keeps an older run's message from satisfying the check.
        File.Delete(Log);
        File.WriteAllText("COM1", "01500\n");
        File.Move(Dll, Dll + ".fora");
        try
        {
            Assert.False(Balanca.AbrirPorta(1));
            Assert.Contains("Não foi encontrada a DLL P05.DLL!", File.ReadAllText(Log));
        }
        finally
        {
            // Restores the library even when an assertion fails, so later tests can open the port.
            File.Move(Dll + ".fora", Dll);
        }
    }
}
