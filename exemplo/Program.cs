// Plays the host program's part: loads the driver, opens the port, weighs and closes it.
using System;
using IT_ABS;

DLL_BALANCA Balanca = new FLZ.FLZ();
int Porta = int.Parse(args[0]);
int Tentativas = args.Length > 1 ? int.Parse(args[1]) : 3;

if (!Balanca.AbrirPorta(Porta))
{
    Console.WriteLine("Não foi possível abrir a porta COM" + Porta + "!");
    return 1;
}

bool Pesou = Balanca.PegarPeso(out decimal Peso, Tentativas);
Console.WriteLine(Pesou ? "Peso: " + Peso : "Não foi obtido nenhum peso!");
Balanca.FecharPorta();
return Pesou ? 0 : 1;
