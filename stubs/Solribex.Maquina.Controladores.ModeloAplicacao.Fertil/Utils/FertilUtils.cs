// Stand-in for the application's helpers: hex colour parsing, the alarm priorities and the alarm-list entry.
using System.Globalization;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Alarmes;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Resources;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Utils;

public static class FertilExtensions
{
    /// <summary>Parses "#RRGGBB", "RRGGBB", "#AARRGGBB" or "AARRGGBB".</summary>
    public static System.Drawing.Color HexToColor(string hex)
    {
        var texto = hex.Trim().TrimStart('#');
        var valor = uint.Parse(texto, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        if (texto.Length == 6)
            valor |= 0xFF000000;
        return System.Drawing.Color.FromArgb(unchecked((int)valor));
    }
}

public static class PrioridadesAlarmes
{
    public static string AltaPrioridade => StringsFertil.AltaPrioridade;

    public static string MediaPrioridade => StringsFertil.MediaPrioridade;

    public static string BaixaPrioridade => StringsFertil.BaixaPrioridade;
}

/// <summary>One entry of the controller's alarm list: which alarm, its text, when, and how serious.</summary>
public sealed class BibliotecaAlarme
{
    public BibliotecaAlarme(IdentidadeAlarme identidade, string tipoAlarme, string descricao, bool critico, DateTime dataHora)
    {
        Identidade = identidade;
        TipoAlarme = tipoAlarme;
        Descricao = descricao;
        Critico = critico;
        DataHora = dataHora;
    }

    public IdentidadeAlarme Identidade { get; }

    public string TipoAlarme { get; }

    public string Descricao { get; }

    public bool Critico { get; }

    public DateTime DataHora { get; }

    public string Prioridade => Critico ? PrioridadesAlarmes.AltaPrioridade : PrioridadesAlarmes.MediaPrioridade;
}
