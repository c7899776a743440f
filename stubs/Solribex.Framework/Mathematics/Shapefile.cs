// Stand-in for Solribex.Mathematics' shapefile reading: ShapefileParser reads an ESRI shapefile (.shp with its
// .dbf) through NetTopologySuite.IO.Esri.Shapefile into a ShapeMap - each record's polygon rings and its dbf
// attributes, the numeric ones (the doses of a variable-rate map) picked out in file order.
using System.Globalization;
using NetTopologySuite.Geometries;
using Solribex.Mathematics.Model.GeoMapping;

namespace Solribex.Mathematics.Model.GeoMapping
{
    /// <summary>A map point: X = longitude (or easting), Y = latitude (or northing).</summary>
    public readonly record struct PontoGeo(double X, double Y);

    /// <summary>One record of a shapefile: its polygon rings (outer ones and holes) and its dbf attributes.</summary>
    public sealed class ShapeRegistro
    {
        public ShapeRegistro(int indice, IReadOnlyList<PontoGeo[]> aneis, IReadOnlyDictionary<string, object?> atributos)
        {
            Indice = indice;
            Aneis = aneis;
            Atributos = atributos;
        }

        public int Indice { get; }

        public IReadOnlyList<PontoGeo[]> Aneis { get; }

        public IReadOnlyDictionary<string, object?> Atributos { get; }

        /// <summary>The attribute as a number, or null if it is empty or not a number.</summary>
        public float? Valor(string campo) => Atributos.TryGetValue(campo, out var valor) ? ComoNumero(valor) : null;

        internal static float? ComoNumero(object? valor) => valor switch
        {
            null or string or bool or DateTime => null,
            IConvertible c => Convert.ToSingle(c, CultureInfo.InvariantCulture),
            _ => null,
        };
    }

    public sealed class ShapeMap
    {
        private static readonly string[] CamposIdentificador = ["ID", "FID", "OID", "OBJECTID", "GID"];

        public ShapeMap(IReadOnlyList<string> campos, IReadOnlyList<ShapeRegistro> registros)
        {
            Campos = campos;
            Registros = registros;
            CamposDose = campos
                .Where(c => !CamposIdentificador.Contains(c.ToUpperInvariant()))
                .Where(c => registros.Any(r => r.Valor(c) != null)
                            && registros.All(r => r.Atributos.GetValueOrDefault(c) is null || r.Valor(c) != null))
                .ToList();
        }

        /// <summary>The dbf's field names, in file order.</summary>
        public IReadOnlyList<string> Campos { get; }

        public IReadOnlyList<ShapeRegistro> Registros { get; }

        /// <summary>The numeric fields other than identifiers, in file order: the map's columns 1, 2, 3, ...</summary>
        public IReadOnlyList<string> CamposDose { get; }

        /// <summary>A record's values in <see cref="CamposDose"/> order (an empty value counts 0).</summary>
        public float[] Valores(ShapeRegistro registro) => CamposDose.Select(c => registro.Valor(c) ?? 0).ToArray();
    }
}

namespace Solribex.Mathematics.Infraestrutura.Shapefile
{
    public static class ShapefileParser
    {
        /// <summary>Reads the polygon records of a shapefile and their attributes; the streams are read from the start.</summary>
        public static ShapeMap ReadShapeFile(MemoryStream shp, MemoryStream dbf)
        {
            using var shpCopia = new MemoryStream(shp.ToArray());
            using var dbfCopia = new MemoryStream(dbf.ToArray());
            var feicoes = NetTopologySuite.IO.Esri.Shapefile.ReadAllFeatures(shpCopia, dbfCopia);

            var campos = feicoes.FirstOrDefault()?.Attributes?.GetNames() ?? [];
            var registros = feicoes.Select((f, i) => new ShapeRegistro(
                    i,
                    Aneis(f.Geometry),
                    campos.ToDictionary(c => c, c => f.Attributes?[c])))
                .Where(r => r.Aneis.Count > 0)
                .ToList();
            return new ShapeMap(campos, registros);
        }

        private static List<PontoGeo[]> Aneis(Geometry? geometria)
        {
            var aneis = new List<PontoGeo[]>();
            if (geometria == null)
                return aneis;
            for (var i = 0; i < geometria.NumGeometries; i++)
            {
                if (geometria.GetGeometryN(i) is not Polygon poligono)
                    continue;
                aneis.Add(Pontos(poligono.ExteriorRing));
                aneis.AddRange(poligono.InteriorRings.Select(Pontos));
            }
            return aneis;
        }

        private static PontoGeo[] Pontos(LineString anel) => anel.Coordinates.Select(c => new PontoGeo(c.X, c.Y)).ToArray();
    }
}
