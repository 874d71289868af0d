/*
 * Indexed read access to a point sequence: a count, x-y pairs.
 */
namespace ST.Common
{
    /// <summary>
    /// 点列の読み出し口。エクスポータはこれを通してデータを取り出す。
    /// </summary>
    public interface IPointGetter
    {
        int Count { get; }

        void GetXY(int index, out double x, out double y);
    }
}
