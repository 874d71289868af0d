using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK.Graphics.OpenGL;
using MELRERO.Common;

namespace MELRERO.Chart {
	/// <summary>Abstract implementation of `IChartSeries` with basic methods and properties.</summary>
	public abstract class AbstractLineSeries : IChartSeries, IChartDrawable, IDisposable {
		private bool _showPoints;
		private IDataSeries _data;
		private List<Slice> _slices;
		private bool _disposed;
		private bool _smoothLines;

		/// <summary>Initializes new instance of the `AbstractLineSeries` class with default values.</summary>
		public AbstractLineSeries() {
			Visible = true;
			_slices = new List<Slice>();
			_smoothLines = false;
		}

		#region Implemented properties
		/// <summary>Defines if series should be visible at all.</summary>
		/// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
		public bool Visible { get; set; }

		/// <summary>Should series use screen coordinates or axes.</summary>
		/// <value><c>true</c> if used by screen coords; otherwise, <c>false</c>.</value>
		public bool IsScreenCoords { get; set; }

		/// <summary>Name of this series. Presumably shown in legend.</summary>
		/// <value>The label.</value>
		public string Label { get; set; }

		/// <summary>Defines whether series should be interpreted as closed shape.</summary>
		/// <value><c>true</c> if closed; otherwise, <c>false</c>.</value>
		public bool IsClosed { get; set; }
		#endregion

		/// <summary>Defines if points should be displayed.</summary>
		/// <value><c>true</c> if show points; otherwise, <c>false</c>.</value>
		public bool ShowPoints {
			get {
				return _showPoints;
			}
			set {
				if (_showPoints != value) {
					_showPoints = value;
					_needCreatePointList = true;
				}
			}
		}

		private bool _showLines = true;
		/// <summary>Defines if the lines should be displayed.</summary>
		/// <value><c>true</c> if show lines; otherwise, <c>false</c>.</value>
		public bool ShowLines {
			get {
				return _showLines;
			}
			set {
				if (_showLines != value) {
					_showLines = value;
					_needCreatePointList = true;
				}
			}
		}

		private Color _seriesColor = Color.Red;
		/// <summary>Gets or sets the color of the series.</summary>
		/// <value>The color of the series.</value>
		public Color SeriesColor {
			get {
				return _seriesColor;
			}
			set {
				if (_seriesColor != value) {
					_seriesColor = value;
					_needCreateLineList = true;
				}
			}
		}

		private Color _pointsColor = Color.Black;
		/// <summary>Gets or sets the color of the points.</summary>
		/// <value>The color of the points.</value>
		public Color PointsColor {
			get {
				return _pointsColor;
			}
			set {
				if (_pointsColor != value) {
					_pointsColor = value;
					_needCreatePointList = true;
				}
			}
		}

		private float _lineWidth = 1f;
		/// <summary>Gets or sets the width of the lines. (Recommended in range [1;10])</summary>
		/// <value>The width of the line.</value>
		public float LineWidth {
			get {
				return _lineWidth;
			}
			set {
				if (_lineWidth != value) {
					_lineWidth = value;
					_needCreateLineList = true;
				}
			}
		}

		private float _pointSize = 3;
		/// <summary>Gets or sets the size of the points. (Recommended in range [1;10])</summary>
		/// <value>The size of the points.</value>
		public float PointSize {
			get {
				return _pointSize;
			}
			set {
				if (_pointSize != value) {
					_pointSize = value;
					_needCreatePointList = true;
				}
			}
		}

		/// <summary>Gets the count of points in this series.</summary>
		/// <value>The count of points.</value>
		public int PointCount {
			get {
				if (_data == null) {
					return 0;
				}
				return _data.Count;
			}
		}

		private IChart _Parent;
		/// <summary>Gets or sets the parent chart.</summary>
		/// <value>The parent.</value>
		public IChart Parent {
			get {
				return _Parent;
			}
			set {
				if (_Parent != value) {
					_Parent = value;
				}
			}
		}

		/// <summary>Gets or sets the data to be displayed.</summary>
		/// <value>The data.</value>
		public IDataSeries Data {
			get {
				return _data;
			}
			set {
				// This is a reference comparison. Assigning the same instance again after changing
				// its contents does not rebuild, so call RequestFullRedraw instead.
				if (_data != value) {
					_data = value;
					RequestFullRedraw();
				}
			}
		}

		#region Slices Management
		/// <summary>Gets the slices.</summary>
		/// <value>The slices.</value>
		public IList<Slice> Slices {
			get {
				// The list is read-only so that changes go through AddSlice, RemoveSlice and
				// ClearSlices, which flag both lists for rebuild.
				return _slices.AsReadOnly();
			}
		}

		/// <summary>Gets or sets a value indicating whether [smooth lines].</summary>
		/// <value><c>true</c> if [smooth lines]; otherwise, <c>false</c>.</value>
		public bool SmoothLines {
			get {
				return _smoothLines;
			}
			set {
				if (_smoothLines != value) {
					_smoothLines = value;
					_needCreateLineList = true;
				}
			}
		}
		#endregion

		/// <summary>Draws series to current context.</summary>
		public virtual void Draw() {
			// Any call after Dispose throws, because the display lists it would replay have been
			// deleted.
			if (_disposed) {
				throw new ObjectDisposedException(GetType().Name);
			}

			if (this.Visible && this.PointCount > 0) {
				bool blend = false;
				bool lineSmooth = false;
				float lineWidth;
				// Blend, line smoothing and line width are captured before they change so the
				// finally block can put them back for other drawables.
				GL.GetBoolean(GetPName.Blend, out blend);
				GL.GetBoolean(GetPName.LineSmooth, out lineSmooth);
				GL.GetFloat(GetPName.LineWidth, out lineWidth);
				// Source-alpha blending lets the smoothed line edges fade into the background when
				// SmoothLines turns blending on.
				GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
				if (SmoothLines) {
					GL.Enable(EnableCap.Blend);
					GL.Enable(EnableCap.LineSmooth);
				} else {
					GL.Disable(EnableCap.Blend);
					GL.Disable(EnableCap.LineSmooth);
				}
				try {
					GL.LineWidth(_lineWidth);
					// Runs on every Draw. The subclass rebuilds only the lists whose NeedCreate
					// flag is set, and it runs after GL.LineWidth so the new width is in effect.
					RecreateList();
					// An id of -1 means the subclass created no list, so nothing is replayed.
					if (_showLines && _lineListId != -1) {
						GL.CallList(_lineListId);
					}
					if (_showPoints && _pointListId != -1) {
						GL.CallList(_pointListId);
					}
				} finally {
					// This runs even if RecreateList or CallList throws, so the saved state is
					// always restored.
					if (blend) { GL.Enable(EnableCap.Blend); } else { GL.Disable(EnableCap.Blend); }
					if (lineSmooth) { GL.Enable(EnableCap.LineSmooth); } else { GL.Disable(EnableCap.LineSmooth); }
					GL.LineWidth(lineWidth);
				}
			}
		}

		/// <summary>Adds the slice.</summary>
		/// <param name="slice">The slice.</param>
		public void AddSlice(Slice slice) {
			_slices.Add(slice);
			_needCreateLineList = true;
			_needCreatePointList = true;
		}

		/// <summary>Clears the slices.</summary>
		public void ClearSlices() {
			_slices.Clear();
			_needCreateLineList = true;
			_needCreatePointList = true;
		}

		/// <summary>Removes the slice.</summary>
		/// <param name="index">The index.</param>
		public void RemoveSlice(int index) {
			// An out-of-range index throws before the rebuild flags are set.
			_slices.RemoveAt(index);
			_needCreateLineList = true;
			_needCreatePointList = true;
		}

		/// <summary>Called when series is removed from chart.</summary>
		/// <param name="parent">The parent.</param>
		public virtual void Removed(IChart parent) {
			// This expects the same parent that Added received. Removing a handler that was never
			// added has no effect.
			parent.XAxis.ZoomChanged -= XAxis_ZoomChanged;
			parent.YAxis.ZoomChanged -= YAxis_ZoomChanged;
			_data?.Removed();
			Parent = null;
		}

		/// <summary>Called when series is added to chart.</summary>
		/// <param name="parent">The parent.</param>
		public virtual void Added(IChart parent) {
			// Parent is assigned first because the subscriptions below read it.
			Parent = parent;
			Parent.XAxis.ZoomChanged += XAxis_ZoomChanged;
			Parent.YAxis.ZoomChanged += YAxis_ZoomChanged;
			_data?.Added();
		}

		/// <summary>Finds the boundaries of series.</summary>
		/// <param name="min">The minimum - lower left.</param>
		/// <param name="max">The maximum - upper right.</param>
		/// <returns>True if there are any data, false otherwise</returns>
		public virtual bool FindBoundary(out PointD min, out PointD max) {
			// With no data, both bounds are PointD.Empty and the method returns false, so callers
			// should check the result before using min and max.
			if (_data == null || _data.Count == 0) {
				min = PointD.Empty;
				max = PointD.Empty;
				return false;
			}
			min = new PointD(_data.MinX, _data.MinY);
			max = new PointD(_data.MaxX, _data.MaxY);
			return true;
		}

		#region Requests
		/// <summary>Requests the full redraw.</summary>
		public void RequestFullRedraw() {
			// Both lists are rebuilt on the next Draw.
			_needCreateLineList = _needCreatePointList = true;
		}
		#endregion

		#region Protected OpenGL methods and properties
		#region OpenGL Lists
		/// <summary>
		/// -1 marks that no display list has been allocated.
		/// </summary>
		private int _lineListId = -1;
		protected int LineListId {
			get {
				return _lineListId;
			}
			set {
				_lineListId = value;
			}
		}

		private int _pointListId = -1;
		protected int PointListId {
			get {
				return _pointListId;
			}
			set {
				_pointListId = value;
			}
		}
		#endregion

		private bool _needCreateLineList = true;
		protected bool NeedCreateLineList {
			get {
				return _needCreateLineList;
			}
			set {
				_needCreateLineList = value;
			}
		}

		private bool _needCreatePointList = true;
		protected bool NeedCreatePointList {
			get {
				return _needCreatePointList;
			}
			set {
				_needCreatePointList = value;
			}
		}

		/// <summary>Recreates the display list.</summary>
		protected abstract void RecreateList();
		#endregion

		private void YAxis_ZoomChanged(object sender, EventArgs e) {
		}

		private void XAxis_ZoomChanged(object sender, EventArgs e) {
		}

		#region Dispose methods and destructors
		/// <summary>Finalizes an instance of the <see cref="AbstractLineSeries" /> class.</summary>
		~AbstractLineSeries() {
			this.Dispose(false);
		}

		/// <summary>Releases all resources used by this <see cref="AbstractLineSeries" /> object.</summary>
		public void Dispose() {
			this.Dispose(true);
			// Managed and GL cleanup is already done, so the finalizer is not needed.
			GC.SuppressFinalize(this);
		}

		/// <summary>Releases unmanaged and - optionally - managed resources for the <see cref="AbstractLineSeries" />.</summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing) {
			// Repeated calls do nothing after the first.
			if (!_disposed) {
				if (disposing) {
					// Here goes release of all managed resources.
					_data = null;
					_slices = null;
					_Parent = null;
					// Lists are deleted only on an explicit Dispose. The finalizer passes false,
					// and its thread has no current GL context.
					if (_lineListId != -1) {
						GL.DeleteLists(_lineListId, 1);
						_lineListId = -1;
					}
					if (_pointListId != -1) {
						GL.DeleteLists(_pointListId, 1);
						_pointListId = -1;
					}
				}
				_disposed = true;
			}
		}
		#endregion
	}
}
