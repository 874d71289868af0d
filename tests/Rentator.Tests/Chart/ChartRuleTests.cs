/*
 * Exercises chart building blocks that need no window: the bounded undo stack, log-scaled data
 * series, the axis tick helpers and the signed split of a packed message parameter. Each test
 * builds its own objects, so no state is shared and no order is needed.
 */
using System;
using MELRERO.Chart;
using Xunit;

namespace Rentator.Tests.Chart
{
    /// <summary>
    /// Rules the chart's jobs rest on: the undo history, log data, tick steps, wheel message words.
    /// </summary>
    public class ChartRuleTests
    {
        /// <summary>
        /// Subclasses XAxis only to reach its step and count helpers; nothing is done with the
        /// instance itself.
        /// </summary>
        class Steps : XAxis
        {
            public Steps() : base(null) { }
            public static double Step(double range) => GetStepSize(range, 10);
            public static int Count(double range, double step) => GetTicsCount(range, step);
        }

        [Fact]
        public void UndoHistoryDropsTheOldestWhenFullAndPopsDefaultWhenEmpty()
        {
            var stack = new LimitedStack<int>(2);
            stack.Push(1);
            stack.Push(2);
            // With capacity 2 the third push drops the 1, so pops give 3, then 2, then
            // default(int) 0 once empty instead of throwing.
            stack.Push(3);
            Assert.Equal(2, stack.Count);
            Assert.Equal(3, stack.Pop());
            Assert.Equal(2, stack.Pop());
            Assert.Equal(0, stack.Pop());
            Assert.Equal(0, stack.Count);
        }

        [Fact]
        public void LogDataReadsDecimalLogsAndLeavesNonPositiveValuesOut()
        {
            // In log mode X 1, 10, 100, 1000 read as 0 to 3, and Y 100 and 10 as 2 and 1; -1 and 0
            // have no logarithm, read as NaN and stay out of MinY and MaxY.
            var data = new DataSeries(new double[] { 1, 10, 100, 1000 }, new double[] { -1, 0, 100, 10 }) { LogX = true, LogY = true };
            Assert.True(data.DataChanged);
            data.GetXY(1, out double x, out double y);
            Assert.Equal(1, x, 12);
            Assert.True(double.IsNaN(y));
            Assert.Equal(0, data.MinX, 12);
            Assert.Equal(1, data.MinY, 12);
            Assert.Equal(2, data.MaxY, 12);
            Assert.Equal(2, data.FindNearestXPointIndex(1.9));
            Assert.Equal(2, data.MaxYIndex(0, 3));
        }

        [Fact]
        public void MinMaxYGivesMaxFirstForTheXRangeInEitherOrderOrAllPointsWhenNoneIsInside()
        {
            var data = new DataSeries(new double[] { 0, 10, 20, 30 }, new double[] { 5, 15, 10, 40 });
            // The X bounds come reversed; points at 10 and 20 lie between 5 and 25, giving 15 and
            // 10. No point lies in 100..200, so all four count: 40 and 5.
            data.MinMaxY(25, 5, out double max, out double min);
            Assert.Equal(15, max);
            Assert.Equal(10, min);
            data.MinMaxY(100, 200, out max, out min);
            Assert.Equal(40, max);
            Assert.Equal(5, min);
        }

        [Fact]
        public void TickStepsAreOneTwoOrFiveTimesAPowerOfTenAndSplitEvenly()
        {
            // Expected steps are a tenth of the range moved up to the next 1, 2 or 5 times a power
            // of ten: 35 gives 3.5, so 5; 150 gives 15, so 20; 0.8 gives 0.08, so 0.1.
            Assert.Equal(100, Steps.Step(1000), 9);
            Assert.Equal(5, Steps.Step(35), 9);
            Assert.Equal(20, Steps.Step(150), 9);
            Assert.Equal(0.1, Steps.Step(0.8), 9);
            Assert.Equal(10, Steps.Count(2, 0.2));
            Assert.Equal(10, Steps.Count(950, 100));
        }

        [Fact]
        public void WheelMessageWordsKeepTheirSign()
        {
            // Each value is masked to its 16-bit two's complement word before packing, so the
            // readers must sign-extend each half.
            var lParam = new IntPtr((-10 & 0xFFFF) << 16 | (-5 & 0xFFFF));
            Assert.Equal(-5, Util.SignedLOWORD(lParam));
            Assert.Equal(-10, Util.SignedHIWORD(lParam));
            Assert.Equal(-120, Util.SignedHIWORD(new IntPtr(-120 << 16)));
        }
    }
}
