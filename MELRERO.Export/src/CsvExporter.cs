/*
 * Exposes the shared delimited-text export under the name CSV, using a semicolon rather than a
 * comma between columns.
 */
using System.Collections.Generic;

namespace MELRERO.Export
{
    public class CsvExporter : CommontTxtExporter
    {

        #region IExport メンバ

        public override string Name
        {
            get { return "CSV"; }
        }

        public override string FileExtension
        {
            // Given as a wildcard pattern, not a bare extension.
            get { return "*.csv"; }
        }

        public override void Export(IEnumerable<ST.Common.IPointGetter> dataSeries, System.IO.Stream stream)
        {
            this.Export(dataSeries, stream, ";");
        }

        #endregion IExport メンバ
    }
}
