/*
 * Exports series as tab-separated text by handing a tab to the shared base writer, which lays each
 * series out as x and y columns per row.
 */
using System.Collections.Generic;

namespace MELRERO.Export
{
    public class TxtExporter : CommontTxtExporter
    {
        #region IExport メンバ

        public override string Name
        {
            get { return "TXT"; }
        }

        public override string FileExtension
        {
            // Returned as a wildcard pattern, not a bare extension.
            get { return "*.txt"; }
        }

        public override void Export(IEnumerable<ST.Common.IPointGetter> dataSeries, System.IO.Stream stream)
        {
            // Tab separator; every row still ends with a trailing tab.
            this.Export(dataSeries, stream, "\t");
        }

        #endregion IExport メンバ
    }
}
