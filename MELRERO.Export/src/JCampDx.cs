/*
 * Writes each non-empty point series as its own block of labelled header records, followed by one
 * tab-separated x/y line per point and a closing ##END= record. Blocks follow one another in the
 * same stream, and the writer is flushed but not disposed, so the stream stays open for the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;

namespace MELRERO.Export
{
    public class JCampDx : IExporter
    {
        public JCampDx() { }

        #region IExport メンバ

        public void Export(IEnumerable<ST.Common.IPointGetter> dataSeries, Stream stream)
        {
            TextWriter writer = new StreamWriter(stream, Encoding.ASCII);

            foreach (var series in dataSeries)
            {
                int n = series.Count;
                // Empty series produce no block at all, so the block count can be lower than the
                // series count.
                if (n <= 0) continue;

                double xMin, yMin, xMax, yMax;
                // Despite the names, these are the first and last points in order, not minima or
                // maxima: points (400,2),(300,5) give FIRSTX 400 and LASTX 300.
                series.GetXY(0, out xMin, out yMin);
                series.GetXY(n - 1, out xMax, out yMax);

                writer.WriteLine("##TITLE= Spectra");
                writer.WriteLine("##JCAMP-DX= 4.24");
                writer.WriteLine("##DATA TYPE= Spectra");
                writer.WriteLine("##XUNITS= NANOMETERS");
                writer.WriteLine("##YUNITS= ARBITRARY");
                // Invariant culture keeps the decimal point as '.' whatever the current culture.
                writer.WriteLine(String.Format(
                    "##FIRSTX= {0}", 
                    xMin.ToString(CultureInfo.InvariantCulture)));
                writer.WriteLine(String.Format(
                    "##LASTX=  {0}",
                    xMax.ToString(CultureInfo.InvariantCulture)));
                writer.WriteLine(String.Format(
                    "##FIRSTY= {0}",
                    yMin.ToString(CultureInfo.InvariantCulture)));
                writer.WriteLine(String.Format(
                    "##LASTY=  {0}",
                    yMax.ToString(CultureInfo.InvariantCulture)));
                writer.WriteLine("##XFACTOR= 1.0");
                writer.WriteLine("##YFACTOR= 1.0");
                // NPOINTS matches the count of data lines written below.
                writer.WriteLine(String.Format(
                    "##NPOINTS=  {0}",
                    n));
                writer.WriteLine("##XYPOINTS= (XY..XY)");

                double x, y;
                for (int i = 0; i < n; i++)
                {
                    series.GetXY(i, out x, out y);
                    writer.WriteLine(String.Format(
                        "{0}\t{1}", 
                        x.ToString(CultureInfo.InvariantCulture), 
                        y.ToString(CultureInfo.InvariantCulture)));
                }

                writer.WriteLine("##END=");
            }

            writer.Flush();
        }

        public string Name
        {
            get { return @"JCAMP-DX"; }
        }

        public string FileExtension
        {
            get { return @"*.jdx"; }
        }

        #endregion
    }
}
