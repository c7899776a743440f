using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Mathematics.Infraestrutura.Shapefile;
using Xunit;

namespace Fertil.Tests;

public class DiversosTests
{
    [AvaloniaFact]
    public void MapaDeTaxaVariadaLidoDoShapefileMostraADoseDoPoligonoTocado()
    {
        var fabrica = new GeometryFactory();
        Feature Area(double x0, double dose) => new(
            fabrica.CreatePolygon([new(x0, 0), new(x0 + 10, 0), new(x0 + 10, 10), new(x0, 10), new(x0, 0)]),
            new AttributesTable { { "ID", (int)x0 }, { "DOSE", dose } });
        MemoryStream shp = new(), shx = new(), dbf = new(), prj = new();
        NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures([Area(0, 120), Area(10, 250)], shp, shx, dbf, prj, "", System.Text.Encoding.UTF8);

        var mapa = ShapefileParser.ReadShapeFile(new MemoryStream(shp.ToArray()), new MemoryStream(dbf.ToArray()));
        var controle = new MapaShapeMaquinaUISkia { ColecaoDeInformacaoShapePoligono = InformacaoShapePoligono.DeShapeMap(mapa) };
        var janela = new Window { Width = 400, Height = 400, Content = controle };
        janela.Show();
        janela.MouseDown(new Avalonia.Point(290, 200), MouseButton.Left);

        Assert.Equal(["DOSE"], mapa.CamposDose);
        Assert.Equal([250f], controle.ValoresGeometriaClickada);
    }
}
