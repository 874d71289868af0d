using System.Collections.Generic;

namespace MELRERO.Export
{
    /// <summary>
    /// データ書き出し用のインターフェース。
    /// 各種データファイル形式はこれを実装する。
    /// </summary>
    public interface IExporter
    {
        /// <summary>
        /// ファイル形式の名前
        /// </summary>
        string Name { get; }

        /// <summary>
        /// ファイル拡張子
        /// </summary>
        string FileExtension { get; }

        /// <summary>
        /// データをstreamに書き込む
        /// </summary>
        /// <param name="dataSeries">出力するデータ</param>
        /// <param name="stream">出力先のstream</param>
        void Export(IEnumerable<ST.Common.IPointGetter> dataSeries, System.IO.Stream stream);
    }
}
