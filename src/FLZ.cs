/*
 * Reads a weight from a scale through the native P05.DLL library, behind the DLL_BALANCA
 * interface. AbrirPorta checks that the DLL sits in the application base directory and then opens
 * the port, PegarPeso polls for a weight, and FecharPorta closes the port. Each method turns the
 * library's return code of 1 into true, and any other code or any exception into false.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using IT_ABS;
using Kcms.Class;


namespace FLZ
{
    public class FLZ : DLL_BALANCA
    {
        public FLZ() { }

        public override bool AbrirPorta(int PortaCom)
        {
            try
            {
                // The file check runs first so that a missing library is logged by name instead of
                // failing at the first native call inside the try.
                if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "P05.DLL")))
                {
                    DLL_Logs.AddErro("Não foi encontrada a DLL P05.DLL!");
                    return false;
                }

                int Baudrate = 0;
                int DataBits = 0;
                int Paridade = 2;

                if (P05.AbrePorta(PortaCom, Baudrate, DataBits, Paridade) == 1)
                { return true; }
                else
                { return false; }
            }
            catch
            {
                DLL_Logs.AddErro("Erro ao abrir porta da balança!");
                return false;
            }
        }

        public override bool FecharPorta()
        {
            try
            {

                if (P05.FechaPorta() == 1)
                { return true; }
                else
                { return false; }
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Tries up to tentativasPesagem reads and stops at the first one that both returns 1 and
        /// gives a nonzero weight. With zero or fewer attempts it returns false and Peso 0. If no
        /// attempt succeeds, the result comes from the last attempt, so true can come back with
        /// Peso 0.
        /// </summary>
        public override bool PegarPeso(out decimal Peso, int tentativasPesagem)
        {
            bool Retorno = false;
            Peso = 0;

            int i = 0;

            try
            {
                while (i < tentativasPesagem)
                {
                    i++;

                    StringBuilder SPeso = new StringBuilder();
                    int OpcaoEscrita = 1;
                    string Local = "";

                    if (Local.Trim() == "")
                    {
                        Retorno = P05.PegaPeso(OpcaoEscrita, SPeso, (Directory.GetCurrentDirectory())) == 1;
                    }
                    else
                    {
                        Retorno = P05.PegaPeso(OpcaoEscrita, SPeso, Local) == 1;
                    }
                    string strpeso = SPeso.ToString();
                    // A string shorter than two characters throws here, and the catch returns
                    // false. When the second character is '0', the text is reshaped: "00123" drops
                    // its first character to "0123", gains a trailing "0" as "01230", then becomes
                    // "01,230".
                    if (strpeso[1] == '0')
                    {
                        strpeso = strpeso.Remove(0, 1);
                        strpeso += "0";
                        strpeso = strpeso.Insert(2, ",");
                    }
                    Peso = ConvertValue.ToDecimal(strpeso);
                    if (Retorno && Peso != 0)
                        break;
                }
                return Retorno;
            }
            catch
            {
                Peso = 0;
                return false;
            }
        }


    }



    public class P05
    {

        /// <summary>
        /// Each method binds by entry-point name to P05.DLL, which is loaded on the first call.
        /// </summary>
        [DllImport("P05.DLL", EntryPoint = "AbrePorta")]
        public static extern int AbrePorta(int Porta, int BaudRate, int DataBits, int Paridade);

        [DllImport("P05.DLL", EntryPoint = "FechaPorta")]
        public static extern int FechaPorta();

        [DllImport("P05.DLL", EntryPoint = "PegaPeso")]
        public static extern int PegaPeso(int OpcaoEscrita, StringBuilder Peso, string Local);
    }
}
