/*
 * Checks the exporters registered in ExportManager: their order, lookup by name and the exact text
 * each writes for small point series. Run finds an exporter by name, writes to memory and decodes
 * UTF-8 without any leading byte order mark.
 */
using System.IO;
using System.Linq;
using System.Text;
using MELRERO.Export;
using ST.Common;
using Xunit;

namespace Rentator.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// A minimal IPointGetter over two arrays that must have equal length.
        /// </summary>
        private class Points : IPointGetter
        {
            private readonly double[] _x, _y;
            public Points(double[] x, double[] y) { _x = x; _y = y; }
            public int Count => _x.Length;
            public void GetXY(int index, out double x, out double y) { x = _x[index]; y = _y[index]; }
        }

        private static string Run(string name, params IPointGetter[] series)
        {
            var stream = new MemoryStream();
            ExportManager.Instance.FindByName(name).Export(series, stream);
            return Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF');
        }

        [Fact]
        public void ManagerListsFormatsInOrderAndFindsByExactName()
        {
            Assert.Equal(new[] { "TXT", "CSV", "JCAMP-DX" }, ExportManager.Instance.Exporters.Select(e => e.Name));
            // Lookup is case-sensitive, so "csv" finds nothing.
            Assert.Null(ExportManager.Instance.FindByName("csv"));
        }

        [Fact]
        public void TxtWritesSeriesSideBySideAndPadsTheShorterOne()
        {
            // Series sit side by side as X and Y columns; the one-point series leaves empty cells
            // in row 2, and each row ends with a tab before the newline.
            var text = Run("TXT", new Points(new double[] { 1, 2 }, new double[] { 10, 20 }), new Points(new double[] { 5 }, new double[] { 50 }));
            Assert.Equal("1\t10\t5\t50\t\r\n2\t20\t\t\t\r\n".Replace("\r\n", System.Environment.NewLine), text);
        }

        [Fact]
        public void CsvUsesSemicolonAndEndsRowsWithIt()
        {
            var text = Run("CSV", new Points(new double[] { 1 }, new double[] { 2 }));
            Assert.Equal("1;2;" + System.Environment.NewLine, text);
        }

        [Fact]
        public void JcampWritesOneBlockPerNonEmptySeriesInInvariantCulture()
        {
            // The empty first series gives no block, so exactly one TITLE line appears; 800.5
            // keeps a point as decimal separator.
            var text = Run("JCAMP-DX", new Points(new double[0], new double[0]), new Points(new double[] { 800.5, 400 }, new double[] { 1, 2 }));
            Assert.Equal(1, text.Split('\n').Count(l => l.StartsWith("##TITLE")));
            Assert.Contains("##FIRSTX= 800.5", text);
            Assert.Contains("##LASTX=  400", text);
            Assert.Contains("800.5\t1", text);
        }
    }
}
