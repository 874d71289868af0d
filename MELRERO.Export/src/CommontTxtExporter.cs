/*
 * Writes several point series side by side as delimited text, one row per point index, each series
 * filling an x and a y column. Subclasses choose the separator and delegate to the protected
 * Export, which sizes the rows by the longest series and pads shorter ones with empty cells.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MELRERO.Export
{
    public abstract class CommontTxtExporter : IExporter
    {
        #region IExport メンバ

        public abstract string Name { get; }

        public abstract string FileExtension { get; }

        public abstract void Export(IEnumerable<ST.Common.IPointGetter> dataSeries, Stream stream);

        protected void Export(
            IEnumerable<ST.Common.IPointGetter> dataSeries,
            Stream stream,
            string columnSeparator)
        {
            //point数の最大値を取得
            int maxcount = 0;
            // With no series maxcount stays 0, so no rows are written.
            foreach (var series in dataSeries)
                if (maxcount < series.Count)
                    maxcount = series.Count;

            //streamのwriterを作る
            TextWriter writer = new StreamWriter(stream, Encoding.UTF8);

            //各行をwriteしていく
            double x, y;
            for (int i = 0; i < maxcount; i++)
            {
                foreach (var series in dataSeries)
                {
                    //シリーズのpoint数がiに達していなければ空欄を書き出して次のシリーズへ
                    if (i >= series.Count)
                    {
                        // Two separators keep later series in their columns: series of 3 and 1
                        // points with ";" give row 1 as "x;y;;;".
                        writer.Write("{0}{0}", columnSeparator);
                        continue;
                    }

                    //シリーズからXY取り出して書き出し
                    series.GetXY(i, out x, out y);
                    writer.Write("{0}{1}{2}{1}", x, columnSeparator, y);
                }

                //行を変える
                writer.WriteLine();
            }

            //flushしておかないとstreamがcloseしてからバッファに残っていたデータが書き出される
            writer.Flush();
        }

        #endregion IExport メンバ
    }
}
