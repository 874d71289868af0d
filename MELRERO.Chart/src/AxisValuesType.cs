/*
 * Lists the formats in which axis values can be shown as text.
 */
using System;

namespace MELRERO.Chart
{
    [Serializable]
    public enum AxisValuesType
    {
        Numeric,
        DateTime,
        Date,
        Time, 
        TimeSpan
    }
}
