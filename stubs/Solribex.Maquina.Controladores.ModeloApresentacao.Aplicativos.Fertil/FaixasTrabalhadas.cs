// Part of the presentation models' stand-in: the worked area the maps draw, built from the simulated controller.
using System.Collections.ObjectModel;
using System.ComponentModel;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Mathematics.Model.GeoMapping;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;

/// <summary>
/// The strips the machine applied, one polygon per step of the controller's clock while it worked,
/// as wide as the sections applying, valued with the real dose.
/// </summary>
public sealed class FaixasTrabalhadas : ObservableCollection<InformacaoShapePoligono>, IDisposable
{
    private const double MetrosPorGrau = 111_320;
    private readonly ControladorFertilSimulado controlador;
    private PosicaoGps? anterior;

    public FaixasTrabalhadas(ControladorFertilSimulado controlador)
    {
        this.controlador = controlador;
        controlador.StatusControlador.PropertyChanged += AoMudarPosicao;
    }

    private void AoMudarPosicao(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(StatusControlador.Horario))
            return;
        var posicao = controlador.StatusControlador.Posicao;
        var atual = new PosicaoGps { Latitude = posicao.Latitude, Longitude = posicao.Longitude };
        if (anterior != null && controlador.Trabalhando)
            Add(Faixa(anterior, atual, controlador.LarguraAtiva, controlador.Sensores.DoseRealUm));
        anterior = atual;
    }

    private InformacaoShapePoligono Faixa(PosicaoGps de, PosicaoGps ate, float larguraM, float dose)
    {
        var cos = Math.Cos(de.Latitude * Math.PI / 180);
        var (dx, dy) = ((ate.Longitude - de.Longitude) * cos, ate.Latitude - de.Latitude);
        var comprimento = Math.Sqrt(dx * dx + dy * dy);
        if (comprimento == 0)
            comprimento = 1;
        var meia = larguraM / 2 / MetrosPorGrau;
        var (nx, ny) = (-dy / comprimento * meia, dx / comprimento * meia);
        PontoGeo Ponto(PosicaoGps p, double sinal) => new(p.Longitude + sinal * nx / cos, p.Latitude + sinal * ny);
        var anel = new[] { Ponto(de, 1), Ponto(ate, 1), Ponto(ate, -1), Ponto(de, -1), Ponto(de, 1) };
        return new InformacaoShapePoligono(Count, [anel], [dose]);
    }

    public void Dispose() => controlador.StatusControlador.PropertyChanged -= AoMudarPosicao;
}
