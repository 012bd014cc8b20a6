/* Stand-in for the scale maker's native P05.DLL, which can't be had here: COM port N is the
   file COMN in the working directory, and each of its lines is one reading of the scale. */
#include <stdio.h>
#include <string.h>

static FILE *porta;

int AbrePorta(int Porta, int BaudRate, int DataBits, int Paridade)
{
    char nome[16];
    snprintf(nome, sizeof nome, "COM%d", Porta);
    porta = fopen(nome, "r");
    return porta != NULL;
}

int FechaPorta(void)
{
    if (porta == NULL)
        return 0;
    fclose(porta);
    porta = NULL;
    return 1;
}

int PegaPeso(int OpcaoEscrita, char *Peso, const char *Local)
{
    char linha[256];
    if (porta == NULL || fgets(linha, sizeof linha, porta) == NULL)
        return 0;
    linha[strcspn(linha, "\r\n")] = '\0';
    snprintf(Peso, 16, "%s", linha);
    return 1;
}
