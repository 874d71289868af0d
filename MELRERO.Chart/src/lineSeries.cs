/*
 * Rebuilds the OpenGL display lists that draw a series, one for its polyline and one for its
 * points. Each list is compiled again only when its flag is set, its id is -1, or the data reports
 * a change. If slices are present, each slice is drawn on its own, and drawing stops at the first
 * slice whose running count exceeds the data length. Otherwise the whole data set is drawn in one
 * call.
 */
using System.Drawing;
using OpenTK.Graphics.OpenGL;


namespace MELRERO.Chart
{    
    /// <summary>
    /// Simple series for polyline
    /// </summary>
    public class LineSeries : AbstractLineSeries
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public LineSeries() { }

        /// <summary>
        /// Recreate CallList
        /// </summary>
        protected override void RecreateList()
        {
            if (ShowLines)
            {
                if (NeedCreateLineList || LineListId == -1 || (Data != null && Data.DataChanged))
                {
                    Color cl = SeriesColor;

                    // The old list is deleted before a new id is generated, so that each rebuild
                    // leaves only one live list.
                    if (LineListId != -1)
                    {
                        GL.DeleteLists(LineListId, 1);
                    }

                    LineListId = GL.GenLists(1);
                    GL.NewList(LineListId, ListMode.Compile);

                    if (Slices != null && Slices.Count > 0)
                    {
                        int pos = 0;
                        foreach (var slice in Slices)
                        {
                            // With Data.Count 10 and slice counts 4, 4, 4, the running totals are
                            // 4 and 8, so the first two slices are drawn; 12 exceeds 10, so the
                            // third is skipped.
                            if (pos + slice.Count > Data.Count)
                                break;

                            Gl2d.DrawLines(cl, slice.Index, slice.Count, Data, IsClosed);
                            pos += slice.Count;
                        }
                    }
                    else
                    {
                        Gl2d.DrawLines(SeriesColor, Data, IsClosed);
                    }

                    GL.EndList();
                    NeedCreateLineList = false;
                }
            }

            if (ShowPoints)
            {
                if (NeedCreatePointList || PointListId == -1 || (Data != null && Data.DataChanged))
                {
                    if (PointListId != -1) GL.DeleteLists(PointListId, 1);

                    PointListId = GL.GenLists(1);
                    GL.NewList(PointListId, ListMode.Compile);
                    float oldSize;
                    // The size read here is the one in effect at compile time, and the compiled
                    // list ends by setting it back to that value.
                    GL.GetFloat(GetPName.PointSize, out oldSize);
                    GL.PointSize(PointSize);

                    if (Slices != null && Slices.Count > 0)
                    {
                        Color cl = PointsColor;
                        int pos = 0;
                        foreach (var slice in Slices)
                        {
                            // Stops where the lines branch does, at the first slice past the data.
                            if (pos + slice.Count > Data.Count)
                                break;

                            Gl2d.DrawPixels(cl, slice.Index, slice.Count, Data);
                            pos += slice.Count;
                        }
                    }
                    else
                    {
                        Gl2d.DrawPixels(PointsColor, Data);
                    }

                    GL.PointSize(oldSize);
                    GL.EndList();
                    NeedCreatePointList = false;
                }
            }

            // The change flag is cleared only after both branches, so that both lists see the same
            // change.
            if(Data != null)
                Data.DataChanged = false;
        }
    }    
}
