using System;
/// <summary>
/// Hermite spline with additional behavior to focus on the Y value f(x) -> y
/// rather than the default x value outputs.
/// This makes finding x for specific Y values as valid inputs.
///
/// This is a 1D function that only handles y floats for a specific x value.
/// </summary>
namespace Rentator.Stepper.UI
{
    /// <summary>
    /// Hermite spline curve interpolation
    ///
    /// use a full y dimension only
    /// </summary>
    public class HermiteSpline
    {
        /// <summary>
        /// Per-segment cubic coefficients; segment i runs from _xbp[i] to _xbp[i+1] and holds y =
        /// ybp + m*z + c*z^2 + d*z^3 with z = x - _xbp[i].
        /// </summary>
        private float[] _c;
        private float[] _d;
        private int[] _xbp;
        private float[] _m;
        private float[] _ybp;

        /// <summary>
        /// Hermite spline through the given breakpoints
        /// </summary>
        /// <param name="xbp">breakpoints</param>
        /// <param name="ybp">breakpoints</param>
        /// <param name="method">interpolation method</param>
        /// <param name="tension">tension used by the cardinal method</param>
        public HermiteSpline(int[] xbp, float[] ybp, SplineMethod method, float tension)
        {
            // Needs at least two breakpoints with strictly increasing x; fewer leaves the
            // coefficient arrays with a negative size, and equal x values divide by zero.
            interpolateCubicHermite(xbp, ybp, method, tension);
        }

        // interpolate an array of y points passed
        private void interpolateCubicHermite(int[] xbp, float[] ybp, SplineMethod method, float tension)
        {
            // The caller's arrays are kept, not copied, so changing them afterwards changes the
            // curve.
            _ybp = ybp;
            int num_pts = xbp.Length;

            float[] m;
            float[] delta;
            calcTangents(xbp, ybp, method, tension, out m, out delta);

            _m = m;
            float h;
            _c = new float[num_pts - 1];
            _d = new float[num_pts - 1];
            _xbp = xbp;

            for (int i = 0; i < num_pts - 1; i++)
            {
                if (method == SplineMethod.Linear)
                {
                    // Linear uses the secant slope and zero curvature, so each segment is a
                    // straight line.
                    m[i] = delta[i];
                    _c[i] = _d[i] = 0.0f;
                }
                else
                {
                    h = xbp[i + 1] - xbp[i];
                    // Chosen so the cubic hits ybp[i+1] with slope m[i+1] at the segment end; e.g.
                    // h=2, delta=1, m[i]=m[i+1]=1 gives c=0, d=0.
                    _c[i] = ((3 * delta[i]) - (2.0f * m[i]) - m[i + 1]) / h;
                    _d[i] = (m[i] + m[i + 1] - (2.0f * delta[i])) / h / h;
                }
            }
        }

        /// <summary>
        /// given an x x, find what the y value on the spline is.
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public float Eval(float x)
        {
            // Outside the breakpoints there is no segment to evaluate, so the curve is never
            // extrapolated.
            if (x < _xbp[0] || x > _xbp[_xbp.Length - 1])
            {
                throw new ApplicationException(string.Format("x value {0} outside breakpoint range [{1}, {2}]", x, _xbp[0], _xbp[_xbp.Length - 1]));
            }

            int len = _xbp.Length;
            int low = 0;
            int high = len - 1;

            // Binary search keeps _xbp[low] < x <= _xbp[high] until they are neighbours; x equal
            // to the first breakpoint still lands in segment 0.
            while (low != high - 1)
            {
                int mid = (low + high) / 2;
                if (_xbp[mid] >= x)
                {
                    high = mid;
                }
                else
                {
                    low = mid;
                }
            }
            float z2 = x - _xbp[low];
            // Horner form of the segment cubic in z2.
            return _ybp[low] + (_m[low] + (_c[low] + _d[low] * z2) * z2) * z2;
        }
        /// <summary>
        /// Given a tangent, find what x on the spline that y falls on
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
        public float BackEval(float y)
        {
            // Picks the smallest breakpoint y at or above the target; an exact hit returns that
            // breakpoint's x directly.
            int len = _ybp.Length;

            // find the first tangent on the spline that the y meets.
            // or that the y falls between two tangents on the spline.
            float difference = float.MaxValue;
            int found = -1;
            for (int i = 0; i < len; i++)
            {
                var diff = _ybp[i] - y;
                if (diff >= 0 && diff < difference)
                {
                    found = i;
                    difference = diff;
                    if (diff == 0) break;
                }
            }

            // we have a tangent match for the y value that is on the spline identically
            // say that x is that.
            if (difference == 0)
            {
                return _xbp[found];
            }
            else // some approximation
            {
                // The target lies in the segment that ends at the found breakpoint; with no
                // breakpoint y below or above it, it is off the curve, as x is in Eval.
                if (found <= 0)
                {
                    throw new ApplicationException(string.Format("y value {0} outside breakpoint range", y));
                }
                found--;
                // Newton starts halfway across that segment; integer division truncates the
                // half-width.
                int offset = (_xbp[found + 1] - _xbp[found]) / 2;
                // The root is an offset within the segment, so the segment start is added back.
                return (float)(_xbp[found] + Newton(offset, _ybp[found] - y, found));
            }
        }

        private void calcTangents(int[] x, float[] y,
           SplineMethod method, float tension,
           out float[] m, out float[] delta)
        {
            int num_pts = x.Length;

            delta = new float[num_pts - 1];
            m = new float[num_pts];

            for (int i = 0; i < num_pts - 1; i++)
            {
                // Secant slope of segment i, also stored as delta[i] for the limiters below.
                float md = (y[i + 1] - y[i]) / (x[i + 1] - x[i]);
                delta[i] = md;
                if (i == 0)
                {
                    // The first and last tangents are one-sided secant slopes.
                    m[i] = md;
                }
                else if (method == SplineMethod.Cardinal)
                {
                    // Tension 0 gives the Catmull-Rom tangent; tension 1 flattens interior
                    // tangents to zero.
                    m[i] = ((1.0f - tension) * (y[i + 1] - y[i - 1]))
                        / (x[i + 1] - x[i - 1]);
                }
                else if (method == SplineMethod.FritschButland)
                {
                    // Fritch-Butland
                    float alpha = (1 + (float)(x[i + 1] - x[i]) / (x[i + 1] - x[i - 1])) / 3;
                    // A zero tangent where neighbouring slopes change sign or are flat keeps the
                    // curve from overshooting at a local extremum.
                    m[i] = (delta[i - 1] * md <= 0.0f) ? 0.0f
                        : (delta[i - 1] * md) / (alpha * md + (1 - alpha) * delta[i - 1]);
                }
                else if (method == SplineMethod.FritschCarlson)
                {
                    // Fritch-Carlson
                    m[i] = (delta[i - 1] * md < 0.0f) ? 0.0f
                        : (delta[i - 1] + md) / 2.0f;
                }
                else if (method == SplineMethod.Steffen)
                {
                    // Steffen
                    float p = ((x[i + 1] - x[i]) * delta[i - 1] + (x[i] - x[i - 1]) * md)
                        / (x[i + 1] - x[i - 1]);
                    // Zero when the two slopes differ in sign; otherwise capped by both slopes and
                    // half the weighted slope p.
                    m[i] = (Math.Sign(delta[i - 1]) + Math.Sign(md))
                        * Math.Min(Math.Abs(delta[i - 1]), Math.Min(Math.Abs(md), 0.5f * Math.Abs(p)));
                }
                else
                {
                    m[i] = (delta[i - 1] + md) / 2.0f;
                }
            }
            m[num_pts - 1] = delta[num_pts - 2];

            // Only Fritsch-Carlson runs the second monotonicity pass.
            if (method != SplineMethod.FritschCarlson)
                return;

            // adjust M[I] and M[I+1] to preserve monotonicity
            for (int i = 0; i < num_pts - 1; i++)
            {
                float md = delta[i];
                // A flat segment gets zero tangents at both ends so it stays flat.
                if (md == 0.0)
                {
                    m[i] = 0.0f;
                    m[i + 1] = 0.0f;
                }
                else
                {
                    float alpha = m[i] / md;
                    float beta = m[i + 1] / md;
                    // Scales the tangent pair back into the radius-3 circle where alpha^2 + beta^2
                    // <= 9; e.g. alpha=beta=3 gives d about 0.707.
                    double d = 3 / Math.Sqrt(Math.Pow(alpha, 2) + Math.Pow(beta, 2));

                    if (d < 1)
                    {
                        m[i] = (float)(d * alpha * md);
                        m[i + 1] = (float)(d * beta * md);
                    }
                }
            }
        }

        /// <summary>
        /// Solves Function = 0 for the offset within segment idx, starting from x; stops at |f|
        /// &lt;= eps after at least one step or after 101 steps, returning the last estimate either
        /// way.
        /// </summary>
        private double Newton(float x, float y, int idx)
        {
            float xlast = x;
            float eps = 0.00000000001f;
            int iterations = 0;
            do
            {
                float fval = Function(idx, y, xlast);
                if (Math.Abs(fval) <= eps && iterations > 0)
                {
                    break;
                }
                // A zero derivative makes this step divide by zero.
                x = xlast - (fval / FunctionDerivative(idx, xlast));
                xlast = x;
                iterations++;
            }
            while (iterations <= 100); // not converges except if crazy curves.

            return xlast;
        }

        // function that passes back the respective YVal of the spline for x
        private float Function(int idx, float y, float x)
        {
            // Same cubic as Eval but with y in place of ybp[idx], so a root is where the curve
            // lies y below ybp[idx].
            return y + (_m[idx] + (_c[idx] + _d[idx] * x) * x) * x;
        }
        // t1 f(x)/dx - find the respective derivitive;
        private float FunctionDerivative(int idx, float x)
        {
            // Derivative of the segment cubic with respect to the offset x.
            return _m[idx] + (2 * _c[idx] + 3 * _d[idx] * x) * x;
        }
    }
}
