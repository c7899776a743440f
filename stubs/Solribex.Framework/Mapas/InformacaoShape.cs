// Stand-in for the registry's map-shape contracts: the polygons (with their dose values), lines and points that
// the map controls draw. A polygon is built from a shapefile record (ShapeMap) and knows whether a point lies in it.
using Solribex.Mathematics.Model.GeoMapping;

namespace Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados
{
    /// <summary>A map polygon: its rings (the first an outer one) and its values, the dose (kg/ha) of each map column.</summary>
    public sealed class InformacaoShapePoligono
    {
        public InformacaoShapePoligono(int id, IReadOnlyList<PontoGeo[]> aneis, float[] valores)
        {
            Id = id;
            Aneis = aneis;
            Valores = valores;
        }

        public int Id { get; }

        public IReadOnlyList<PontoGeo[]> Aneis { get; }

        /// <summary>Dose of column 1, 2, 3, ... of the map for this area.</summary>
        public float[] Valores { get; }

        /// <summary>The dose of the first column, if the map has one.</summary>
        public float? Dose => Valores.Length > 0 ? Valores[0] : null;

        /// <summary>True if the point is inside the polygon (even-odd rule over all rings, so holes are outside).</summary>
        public bool Contem(PontoGeo ponto)
        {
            var dentro = false;
            foreach (var anel in Aneis)
            {
                for (int i = 0, j = anel.Length - 1; i < anel.Length; j = i++)
                {
                    var (a, b) = (anel[i], anel[j]);
                    if ((a.Y > ponto.Y) != (b.Y > ponto.Y) && ponto.X < (b.X - a.X) * (ponto.Y - a.Y) / (b.Y - a.Y) + a.X)
                        dentro = !dentro;
                }
            }
            return dentro;
        }

        /// <summary>One polygon per record of a read shapefile, with the record's dose values.</summary>
        public static List<InformacaoShapePoligono> DeShapeMap(ShapeMap mapa) =>
            mapa.Registros.Select(r => new InformacaoShapePoligono(r.Indice, r.Aneis, mapa.Valores(r))).ToList();
    }

    /// <summary>A map line (e.g. a pass of the machine), drawn in the given colour (#RRGGBB) or a default one.</summary>
    public sealed class InformacaoShapeLinha
    {
        public InformacaoShapeLinha(int id, PontoGeo[] pontos, string? cor = null)
        {
            Id = id;
            Pontos = pontos;
            Cor = cor;
        }

        public int Id { get; }

        public PontoGeo[] Pontos { get; }

        public string? Cor { get; }
    }

    /// <summary>A map point (e.g. a mark or an alarm position) with an optional label.</summary>
    public sealed class InformacaoShapePonto
    {
        public InformacaoShapePonto(int id, PontoGeo ponto, string? rotulo = null)
        {
            Id = id;
            Ponto = ponto;
            Rotulo = rotulo;
        }

        public int Id { get; }

        public PontoGeo Ponto { get; }

        public string? Rotulo { get; }
    }
}
