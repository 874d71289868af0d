/*
 * Hosts an OpenGL-rendered 2D chart in a WinForms control that holds series, extra drawables and
 * named markers, and turns mouse drags, clicks and wheel turns into zoom, pan, axis scaling, range
 * selection and track-cursor updates. Input handlers mostly change axis ranges or the drag state
 * and then call RequestRefresh or Refresh; a 10 ms timer repaints only when a request is pending,
 * so a burst of changes costs one paint. DrawChart paints in a fixed order: auto-scaled ranges,
 * axes and border in pixels, world-coordinate items under a scissor box, overlays, then
 * pixel-coordinate items, and it swaps buffers even after a drawing failure. Zoom and pan steps
 * push the previous axis ranges onto a bounded stack that UndoPanZoom pops. The rendered GL buffer
 * is read back by GrabScreenshot for clipboard copies, image files and printing, and series data
 * leaves as text or through the exporters listed in the context menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Text;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using MELRERO.Common;
using ST.Common;
using DrawingPoint = System.Drawing.Point;
using DrawingPointF = System.Drawing.PointF;
using DrawingRectangle = System.Drawing.Rectangle;
using DrawingRectangleF = System.Drawing.RectangleF;
using DrawingColor = System.Drawing.Color;
using MELRERO.Export;
using PointD = MELRERO.Common.PointD;
using Common.Logging;

namespace MELRERO.Chart
{
    /// <summary>
    /// OpenGL-based chart UserControl
    /// </summary>
    /// <remarks>UI based on OpenTK.GLControl</remarks>
    public partial class GlChart : OpenTK.GLControl, IChart, IMessageFilter
    {
        #region Logging
        /// <summary>
        /// One logger for the type, resolved by reflection from the declaring type of this static
        /// initializer; DrawChart, the buffer swap and handle creation write to it.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Private types
        /// <summary>
        /// Mouse gesture in progress: OnMouseDown sets it, OnMouseMove reads it to decide what a
        /// drag changes, and OnMouseUp resets it to None. Zoom and VerticalSelect also hide the
        /// track cursor and stop track updates while they last.
        /// </summary>
        private enum ActionState
        {
            None,
            /// <summary>
            /// Left press inside the plot area: dragging stretches a selection box; release zooms,
            /// or places marker A on a still click with markers on.
            /// </summary>
            Zoom,
            /// <summary>
            /// Right press inside the plot area while VerticalSelectionEnabled is set: dragging
            /// marks an X band that is reported through RangeSelected on release.
            /// </summary>
            VerticalSelect,
            /// <summary>
            /// Right press inside the plot area otherwise: dragging moves both axis ranges.
            /// </summary>
            Panning,
            /// <summary>
            /// Right press on the X axis: dragging shifts only the X range.
            /// </summary>
            HorAxisPan,
            /// <summary>
            /// Left press on the right half of the X axis: dragging moves only the X WorldMax.
            /// </summary>
            HorAxisScaleRight,
            /// <summary>
            /// Left press on the left half of the X axis: dragging moves only the X WorldMin.
            /// </summary>
            HorAxisScaleLeft,
            /// <summary>
            /// Right press on the Y axis: dragging shifts only the Y range.
            /// </summary>
            VertAxisPan,
            /// <summary>
            /// Left press on the lower half of the Y axis (screen row at or below the middle):
            /// dragging moves only the Y WorldMin.
            /// </summary>
            VertAxisScaleBottom,
            /// <summary>
            /// Left press on the upper half of the Y axis: dragging moves only the Y WorldMax.
            /// </summary>
            VertAxisScaleTop
        }
        #endregion Private types

        #region Class fileds
        /// <summary>
        /// Win32 code of the mouse wheel message; PreFilterMessage looks for it among all messages
        /// of the application.
        /// </summary>
        const int WM_MOUSEWHEEL = 522;
        /// <summary>
        /// Threshold in screen pixels: a drag extent of 10 or less counts as a line, not a box
        /// side, and ZoomToScreen ignores boxes not larger than this in both directions.
        /// </summary>
        const int MinSelectionSize = 10;
        #endregion

        #region Events
        /// <summary>
        /// Event, raised after ZoomChanged
        /// </summary>
        public event EventHandler ZoomChanged;
        /// <summary>
        /// Event, raised after PanChanged
        /// </summary>
        public event EventHandler PanChanged;
        /// <summary>
        /// Event, raised after TrackDataChanged
        /// </summary>
        public event EventHandler<TrackDataChangedEventArgs> TrackDataChanged;
        /// <summary>
        /// Event, raised after MarkersChanged
        /// </summary>
        public event EventHandler MarkersChanged;
        /// <summary>
        /// Event, raised after a vertical range selection
        /// </summary>
        public event EventHandler<RangeSelectedArgs> RangeSelected;

        #endregion events

        #region Private fields
        /// <summary>
        /// Nesting depth of SuspendRefresh calls; ResumeRefresh lowers it, clamps it at 0 and calls
        /// Refresh only when it reaches 0.
        /// </summary>
        int _enableRefreshCounter;
        /// <summary>
        /// Whether GL state was set up for the current window handle; cleared when the handle is
        /// destroyed so a recreated handle gets its GL setup again.
        /// </summary>
        bool _glInitialized;
        /// <summary>
        /// World position of the track cursor: the mouse position in Free mode, or the snapped data
        /// point in Points mode. Axis-scaling drags set the matching coordinate to NaN.
        /// </summary>
        PointD _trackPoint = PointD.Empty;
        /// <summary>
        /// Вертикальное выделение по X
        /// </summary>
        bool _verticalSelectionEnabled = false;
        /// <summary>
        /// Navy with alpha 158 of 255, so the band drawn by DrawVerticalSelection lets the curves
        /// under it show through once blending is on.
        /// </summary>
        readonly Color _verticalSelectionColor = Color.FromArgb(158, Color.Navy);
        Color _cursorColor = Color.Navy;
        /// <summary>
        /// Set by the SelectedSeries setter and reported through SelectedSeriesDataChanged.
        /// </summary>
        bool _selectedSeriesChanged = false;
        /// <summary>
        /// None turns off track updates, the crosshair and the axis cursor values.
        /// </summary>
        TrackMode _trackMode = TrackMode.None;
        // точки мыши в координатах экрана
        DrawingPoint _clickPoint;
        /// <summary>
        /// Where the right button went down; OnMouseUp compares the release point with it to tell a
        /// still click (menu or marker B) from a drag.
        /// </summary>
        DrawingPoint _rightButtonClickPoint;
        /// <summary>
        /// End point of the current zoom or vertical-selection drag, updated on each mouse move
        /// while that state lasts.
        /// </summary>
        DrawingPoint _selectionStop;
        /// <summary>
        /// Last mouse position over the control; track data, the crosshair and click-placed markers
        /// are computed from it.
        /// </summary>
        DrawingPoint _currentMousePos;
        /// <summary>
        /// Index of the tracked point in the selected series; SetPointTrackData keeps it within 0
        /// to Count - 1, and click-placed markers take their PointIndex from it.
        /// </summary>
        int _trackIndex = 0;
        // коллекции куроводителей, и данных
        List<IChartSeries> _seriesList;
        /// <summary>
        /// Drawables that are not series, drawn after series and markers in each coordinate pass;
        /// the marker panel created in Init is one of them.
        /// </summary>
        List<IChartDrawable> _drawers;
        List<Marker> _markers;
        /// <summary>
        /// Series drawn last in each pass so it lies over the others; Y auto-scale, point tracking
        /// and marker placement use its data.
        /// </summary>
        IChartSeries _selectedSeries;
        // графическая область оси, и самого графика
        ChartPane _pane;
        /// <summary>
        /// Pending-repaint flag: RequestRefresh sets it to 1, DoRefresh sets it back to 0 when it
        /// paints.
        /// </summary>
        long _requestRefreshCounter;
        /// <summary>
        /// Undo history of axis ranges, created with a limit of 1000; SaveZoomPanState pushes and
        /// RestoreZoomPanState pops.
        /// </summary>
        readonly LimitedStack<AxisPos> _zoomPanStorage = new LimitedStack<AxisPos>(1000);
        // текущее состояние действия мыши на графике
        ActionState _state = ActionState.None;
        /// <summary>
        /// When false, clicks do not place markers and markers are not drawn, though the list keeps
        /// them.
        /// </summary>
        bool _markersEnabled;
        MarkerPanel _markerPanel;
        MarkerStyle _markerStyle;
        /// <summary>
        /// Cached answer of IsDesignerHosted; null until first asked.
        /// </summary>
        bool? _isDesignerHosted;

        #endregion private fields

        #region Pinvoke - get the handle of the window currently having clipboard ownership
        /// <summary>
        /// Win32 call returning the handle of the window that currently has the clipboard open;
        /// used to name the holder when a clipboard write fails.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetOpenClipboardWindow();

        /// <summary>
        /// Win32 call that copies a window's title into the buffer, up to count characters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowText(int hwnd, StringBuilder text, int count);
        #endregion

        /// <summary>
        /// Конструктор класса
        /// </summary>
        public GlChart()
            : base(GraphicsMode.Default, 1, 1, GraphicsContextFlags.Default)
        {
            // The message filter is application-wide and holds a reference to this control, so it
            // is removed again both in the Disposed handler and in Dispose.
            Application.AddMessageFilter(this);
            Disposed += GlChart_Disposed;
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.None;
            // Buffering comes from the GL context and SwapBuffers, so WinForms double buffering is
            // turned off.
            SetStyle(ControlStyles.DoubleBuffer, false);
            // The strip goes to CustomContextMenuStrip rather than ContextMenuStrip, so WinForms
            // does not open it on every right press; OnMouseUp shows it only after a still right
            // click, leaving right drags for panning and selection.
            CustomContextMenuStrip = contextMenuStrip;
            // InitializeComponent sets Size, which can already raise OnSizeChanged before Init has
            // created the pane; that handler and SetViewport check Pane for null, which covers
            // that window.
            Init();
        }

        #region Public properties
        /// <summary>
        /// Контрол размещен на дизайнере (используется вместо LicenceManager.UsageMode, который всегда возвращает runtime)
        /// </summary>
        [Browsable(false)]
        public bool IsDesignerHosted
        {
            get
            {
                // The result is cached on the first call, so later changes of parent or site do
                // not change it.
                if (_isDesignerHosted.HasValue)
                {
                    return _isDesignerHosted.Value;
                }

                // DesignMode covers a chart that has a designer site of its own; the parent walk
                // below covers a chart nested in a control that is being designed.
                if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                {
                    _isDesignerHosted = true;
                    return true;
                }

                for (Control parentControl = this; parentControl != null; parentControl = parentControl.Parent)
                {
                    if (parentControl.Site != null && parentControl.Site.DesignMode)
                    {
                        _isDesignerHosted = true;
                        return true;
                    }
                }

                _isDesignerHosted = false;
                return false;
            }
        }

        /// <summary>
        /// Ось X
        /// </summary>
        public IAxis XAxis
        {
            get { return Pane.XAxis; }
        }
        /// <summary>
        /// Ось Y
        /// </summary>
        public IAxis YAxis
        {
            get { return Pane.YAxis; }
        }

        /// <summary>
        /// Область под область построения графика
        /// </summary>
        public ChartPane Pane
        {
            get { return _pane; }
        }
        /// <summary>
        /// Высота графического элемента в пикселах
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float ChartHeight
        {
            get { return ClientRectangle.Height; }
        }
        /// <summary>
        /// Список куривоителей (только для чтения)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<IChartSeries> SeriesList
        {
            // AsReadOnly wraps the live list, so callers see later additions but must change it
            // through AddSeries and RemoveSeries.
            get { return _seriesList.AsReadOnly(); }
        }
        /// <summary>
        /// Текущий кривоитель (только для чтения, служит для установки наиболее последнего кривоителя)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IChartSeries SelectedSeries
        {
            get { return _selectedSeries; }
            private set
            {
                // A new reference, or the same series whose data reports DataChanged, counts as a
                // change; assigning the same unchanged series is ignored, so no repaint or track
                // event follows.
                if (!ReferenceEquals(_selectedSeries, value) ||
                    (value != null && value.Data != null && value.Data.DataChanged))
                {
                    _selectedSeries = value;
                    _selectedSeriesChanged = true;
                    RequestRefresh();
                    // Track data is recomputed for the new series, which raises TrackDataChanged
                    // unless tracking is off, a zoom or selection drag is in progress, or the new
                    // series has no data in Points mode.
                    SetTrackData();
                }
            }
        }
        /// <summary>
        /// Установить, если произошли какие-то изменения в данных SelectedSeries  (используется при перерисовке)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SelectedSeriesDataChanged
        {
            // True after a selection change, or while the selected series' data reports a change;
            // with no series or no data only the first part can make it true.
            get { return _selectedSeriesChanged || (_selectedSeries != null && _selectedSeries.Data != null && _selectedSeries.Data.DataChanged); }
        }

        /// <summary>
        /// Количество куривоителей
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SeriesCount
        {
            get { return _seriesList.Count; }
        }
        /// <summary>
        /// Список графических элементов (только для чтения) (не кривоитель)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<IChartDrawable> Drawers
        {
            // Same live read-only wrapper as SeriesList; changes go through AddDrawer and
            // RemoveDrawer.
            get { return _drawers.AsReadOnly(); }
        }

        /// <summary>
        /// Количество графических элементов (не кривоитель)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int DrawersCount
        {
            get { return _drawers.Count; }
        }
        /// <summary>
        /// <para>Свойство для получения режима трека</para>
        /// Установка этого свойства заставляет перерисовать график
        /// </summary>
        public TrackMode TrackMode
        {
            get { return _trackMode; }
            set
            {
                _trackMode = value;
                // Turning tracking off also clears the axis cursor values, which otherwise
                // DrawTrackCursor writes during each paint.
                if (value == TrackMode.None)
                {
                    XAxis.CursorValue = double.NaN;
                    YAxis.CursorValue = double.NaN;
                }
                // This is the overridden Refresh, so the repaint is scheduled through the timer
                // rather than done at once.
                Refresh();
            }
        }
        /// <summary>
        /// <para>Вертикальное выделение по X</para>
        /// Если <c>true</c>, и мышь была зажата в режиме zoom (левая кнопка мыши), то выделение активируется только для оси X (вертикальная линия на всю высоту графика)
        /// </summary>
        public bool VerticalSelectionEnabled
        {
            get { return _verticalSelectionEnabled; }
            set { _verticalSelectionEnabled = value; }
        }
        /// <summary>
        /// Цвет перекрестия
        /// </summary>
        public Color CursorColor
        {
            get { return _cursorColor; }
            set
            {
                _cursorColor = value;
                Refresh();
            }
        }
        /// <summary>
        /// Точка на трекировании
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointD TrackPoint
        {
            get { return _trackPoint; }
        }
        /// <summary>
        /// Позиция на трекировании
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TrackIndex
        {
            get { return _trackIndex; }
        }

        /// <summary>
        /// Список маркеров (только для чтения)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<Marker> Markers
        {
            // Live read-only wrapper; changes go through AddMarker, RemoveMarker and ClearMarkers.
            get { return _markers.AsReadOnly(); }
        }

        /// <summary>
        /// Количество маркеров
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MarkersCount
        {
            get { return _markers.Count; }
        }
        /// <summary>
        /// Показывать A и B маркеры
        /// </summary>
        public bool MarkersEnabled
        {
            get { return _markersEnabled; }
            set
            {
                // An unchanged value returns early, so no repaint is queued.
                if (_markersEnabled == value) { return; }
                _markersEnabled = value;
                RequestRefresh();
            }
        }
        /// <summary>
        /// Menu that OnMouseUp shows on a still right click when no marker is placed; the
        /// constructor sets it to the designer strip and callers may replace it. It must not be
        /// null when such a click arrives.
        /// </summary>
        public ContextMenuStrip CustomContextMenuStrip { get; set; }
        /// <summary>
        /// Значения маркеров
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MarkerPanelStyle MarkerPanelStyle
        {
            // Null when there is no marker panel, which is the case in the designer, where Init
            // returns before creating it.
            get { return _markerPanel?.Style; }
            set
            {
                if (_markerPanel?.Style == value) { return; }
                // Without a panel the assignment is dropped.
                if (_markerPanel != null)
                {
                    _markerPanel.Style = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// Свойства внешнего вида маркера
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MarkerStyle MarkerStyle
        {
            get { return _markerStyle; }
            set
            {
                // The same style object does nothing; otherwise the new style is applied to every
                // current marker, and AddMarker applies it to later ones.
                if (_markerStyle == value)
                {
                    return;
                }

                _markerStyle = value;
                foreach (var marker in _markers)
                {
                    marker.Style = value;
                }

                Refresh();
            }
        }

        /// <summary>
        /// Показывать текущее положение курсоров на осях
        /// </summary>
        public bool ShowAxisCursorValues
        {
            // Read during each paint by DrawTrackCursor: when true the axes get the track point
            // coordinates as cursor values, otherwise NaN.
            get;
            set;
        }
        #endregion Public properties
        
        #region Private and protected methods
        #region Initialization, disposing
        void Init()
        {
            // Lists and pane are created even in the designer, since properties and size handlers
            // read them.
            _seriesList = new List<IChartSeries>();
            _drawers = new List<IChartDrawable>();
            _markers = new List<Marker>();
            // The pane starts at the current client size; OnSizeChanged replaces its rectangle on
            // each resize.
            _pane = new ChartPane(this, DrawingRectangle.FromLTRB(0, 0, ClientRectangle.Width, ClientRectangle.Height));

            // Goes through the property setter, which applies the style to the still empty marker
            // list and schedules a repaint through the timer created by InitializeComponent.
            MarkerStyle = new MarkerStyle();
            
            // In the designer the setup stops here: no fonts, no GL error setting and no marker
            // panel, so MarkerPanelStyle stays null.
            if (IsDesignerHosted)
            {
                return;
            }
            
            var miniFont = new Font(FontFamily.GenericSansSerif, 8);
            var bigFont = new Font("Arial", 10, FontStyle.Bold);

            _pane.XAxis.ValueFont = miniFont;
            _pane.XAxis.Title.Font = bigFont;
            _pane.YAxis.ValueFont = miniFont;
            _pane.YAxis.Title.Font = bigFont;
            // The first world range equals the client size in pixels, for example 0..701 by 0..402
            // at the designer size, until data or a zoom replaces it; SetZoom also pushes that
            // range on the undo stack when neither axis auto-scales.
            SetZoom(0, ClientRectangle.Width, 0, ClientRectangle.Height);

            // Turns off OpenTK's per-call GL error checking; DrawChart calls Util.LogGlError after
            // Finish and after SwapBuffers instead.
            Context.ErrorChecking = false;
            
            _markerPanel = new MarkerPanel();
            // The marker panel is an ordinary drawer, so ClearDrawers and Clear remove it together
            // with user drawers.
            AddDrawer(_markerPanel);
        }

        /// <summary>
        /// On load
        /// </summary>
        /// <param name="e">event args</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Export entries come from the exporter registry at load time; the empty-submenu check
            // keeps a repeated OnLoad from adding each exporter twice.
            if (!IsDesignerHosted && miExport != null)
            {
                ExportManager manager = ExportManager.Instance;
                if (manager != null && manager.Exporters != null && miExport.DropDownItems.Count == 0)
                {
                    foreach (var exporter in manager.Exporters)
                    {
                        ToolStripMenuItem item = new ToolStripMenuItem(exporter.Name);
                        // The exporter is kept in Tag, which mi_ExportClick reads back to know
                        // which format was chosen.
                        item.Tag = exporter;
                        item.Click += mi_ExportClick;
                        miExport.DropDownItems.Add(item);
                    }
                }
            }
        }
        
        private void GlChart_Disposed(object sender, EventArgs e)
        {
            // Second removal point for the filter registered in the constructor; Dispose removes
            // it as well.
            Application.RemoveMessageFilter(this);
        }
        /// <summary>
        /// Клининг
        /// </summary>
        /// <param name="disposing">закрытие</param>
        protected override void Dispose(bool disposing)
        {
            // Removed first, so the application stops routing wheel messages here before the
            // components and the GL control are torn down.
            Application.RemoveMessageFilter(this);
            if (disposing && components != null)
            {
                // components owns the context menu strip and the refresh timer, so disposing it
                // stops the timer ticks.
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion init, dispose
        #region Refresh
        /// <summary>
        /// Запрос к перерисовке элемента
        /// </summary>
        void RequestRefresh()
        {
            // Only marks the control dirty; nothing paints until the timer ticks, and the timer
            // starts on the first Refresh call, so a request made before any Refresh waits for
            // one.
            _requestRefreshCounter = 1;
        }
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            // Fires every 10 ms; with no pending request the tick does nothing.
            DoRefresh();
        }
        /// <summary>
        /// Освежение элемента (прямое)
        /// </summary>
        private void DoRefresh()
        {
            // The disposed check keeps a late tick from painting a torn-down control; the flag is
            // cleared before painting, so a request made during the paint schedules another one.
            if (!IsDisposed && _requestRefreshCounter > 0)
            {
                _requestRefreshCounter = 0;
                // base.Refresh is the WinForms invalidate-and-update, which paints at once through
                // OnPaint; the override below would only schedule again.
                base.Refresh();
            }
        }
        
        /// <summary>
        /// Начало пакетной обработки установки свойств
        /// </summary>
        /// <remarks>Сопровождается обязательным вызовом <see cref="ResumeRefresh"/></remarks>
        public void SuspendRefresh()
        {
            // Only counts; Refresh and RequestRefresh do not read the counter, so suspension holds
            // back just the Refresh that ResumeRefresh makes at the end.
            _enableRefreshCounter++;
        }
        /// <summary>
        /// Окончание пакетной обработки установки свойств
        /// </summary>
        /// <remarks>Перерисовывает экран</remarks>
        public void ResumeRefresh()
        {
            _enableRefreshCounter--;
            // Clamped at zero, so an extra ResumeRefresh, such as ZoomX's finally block after a
            // throw that came before SuspendRefresh, cannot push the depth negative and block
            // later resumes.
            if (_enableRefreshCounter < 0)
            {
                _enableRefreshCounter = 0;
            }
            if (_enableRefreshCounter == 0)
            {
                Refresh();
            }
        }
        /// <summary>
        /// Освежение элемента (таймерное)
        /// </summary>
        public override void Refresh()
        {
            // Every caller, outside code included, gets a repaint coalesced by the timer; enabling
            // the timer also starts the tick loop that RequestRefresh relies on. No code in this
            // class disables the timer again.
            refreshTimer.Enabled = true;
            RequestRefresh();
        }
        #endregion refresh

        #region Handling events
        /// <summary>
        /// Соытие при приближении
        /// </summary>
        /// <param name="sender">отправитель</param>
        /// <param name="e">аргументы</param>
        protected virtual void OnZoomChanged(object sender, EventArgs e)
        {
            // The delegate is copied first so an unsubscribe between the null check and the call
            // cannot leave a null to invoke.
            var handler = ZoomChanged;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Событие о том, что выделен диапазон между двумя линиями <see cref="RangeSelectedArgs"/>
        /// </summary>
        protected virtual void OnRangeSelected(object sender, RangeSelectedArgs e)
        {
            RangeSelected?.Invoke(sender, e);
        }
        /// <summary>
        /// Событие при панельном перемещении
        /// </summary>
        /// <param name="sender">отправитель</param>
        /// <param name="e">аргументы</param>
        protected virtual void OnPanChanged(object sender, EventArgs e)
        {
            var handler = PanChanged;
            if (handler != null)
                handler(sender, e);
        }
        /// <summary>
        /// Событие при изменении координат курсоров трекирования
        /// </summary>
        /// <param name="sender">отправитель</param>
        /// <see cref="TrackDataChangedEventArgs"/>
        protected virtual void OnTrackDataChanged(object sender)
        {
            var handler = TrackDataChanged;
            if (handler != null)
            {
                // Index and Point are read at this moment, after the calling Set*TrackData method
                // has updated them.
                TrackDataChangedEventArgs args =
                    new TrackDataChangedEventArgs()
                    {
                        Index = TrackIndex,
                        Point = TrackPoint
                    };
                handler(this, args);
            }
        }

        /// <summary>
        /// Событие при отрисовке фона
        /// </summary>
        /// <param name="e">аргументы</param>
        /// <remarks>Ничего не выполняется, т.к. виджет привязан к главному окну, и само окно перерисовывает фон</remarks>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
        /// <summary>
        /// Событие при перемещении мыши. Производит основные действия - панемирование, зуминг и т.п.
        /// </summary>
        /// <param name="e">аргументы</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The pane sees every move first, whatever the drag state.
            _pane.OnMousemove(e);
            // Stored before the state checks, so tracking and marker placement use the latest
            // position after any drag.
            _currentMousePos = e.Location;
            if (_state == ActionState.Panning)
            {
                // World-unit difference from the previous event to this one; because _clickPoint
                // moves to the current position after each step, each event applies only the
                // movement since the last, and the negated difference goes to ShiftWorld on both
                // axes.
                PointD diff = WorldDiff(e.Location, _clickPoint);
                Pane.XAxis.ShiftWorld(-diff.X);
                Pane.YAxis.ShiftWorld(-diff.Y);
                _clickPoint.X = e.X;
                _clickPoint.Y = e.Y;
                OnPanChanged(this, EventArgs.Empty);
                RequestRefresh();
                return;
            }
            if (_state == ActionState.VertAxisPan)
            {
                PointD diff = WorldDiff(e.Location, _clickPoint);
                Pane.YAxis.ShiftWorld(-diff.Y);
                _clickPoint.X = e.X;
                _clickPoint.Y = e.Y;
                RequestRefresh();
                OnPanChanged(this, EventArgs.Empty);
                return;
            }
            if (_state == ActionState.VertAxisScaleTop)
            {
                PointD diff = WorldDiff(e.Location, _clickPoint);
                // Only the upper Y bound moves, by the negated world difference since the last
                // event, while WorldMin stays.
                Pane.YAxis.WorldMax = Pane.YAxis.WorldMax - diff.Y;
                _clickPoint.X = e.X;
                _clickPoint.Y = e.Y;
                RequestRefresh();
                _trackPoint.Y = double.NaN;
                OnPanChanged(this, EventArgs.Empty);
                return;
            }
            if (_state == ActionState.VertAxisScaleBottom)
            {
                PointD diff = WorldDiff(e.Location, _clickPoint);
                // Only the lower Y bound moves, by the negated world difference since the last
                // event, while WorldMax stays.
                Pane.YAxis.WorldMin = Pane.YAxis.WorldMin - diff.Y;
                _clickPoint.X = e.X;
                _clickPoint.Y = e.Y;
                RequestRefresh();
                _trackPoint.Y = double.NaN;
                OnPanChanged(this, EventArgs.Empty);
                return;
            }
            if (_state == ActionState.HorAxisPan)
            {
                PointD diff = WorldDiff(e.Location, _clickPoint);
                // Only the X range shifts; Y is untouched.
                Pane.XAxis.ShiftWorld(-diff.X);
                _clickPoint.X = e.X;
                _clickPoint.Y = e.Y;
                RequestRefresh();
                OnPanChanged(this, EventArgs.Empty);
                return;
            }
            if (_state == ActionState.HorAxisScaleRight)
            {
                PointD diff = WorldDiff(e.Location, _clickPoint);
                // Only the X WorldMax moves, by the negated X difference since the last event.
                Pane.XAxis.WorldMax = Pane.XAxis.WorldMax + -diff.X;
                _clickPoint.X = e.X;
                _clickPoint.Y = e.Y;
                RequestRefresh();
                _trackPoint.X = double.NaN;
                OnPanChanged(this, EventArgs.Empty);
                return;
            }
            if (_state == ActionState.HorAxisScaleLeft)
            {
                PointD diff = WorldDiff(e.Location, _clickPoint);
                // Only the X WorldMin moves, by the negated X difference since the last event.
                Pane.XAxis.WorldMin = Pane.XAxis.WorldMin + -diff.X;
                _clickPoint.X = e.X;
                _clickPoint.Y = e.Y;
                RequestRefresh();
                _trackPoint.X = double.NaN;
                OnPanChanged(this, EventArgs.Empty);
                return;
            }
            if (_state == ActionState.Zoom || _state == ActionState.VerticalSelect)
            {
                // A selection drag only moves its end point; the box or band is drawn from it at
                // the next paint, and tracking stays frozen.
                _selectionStop.X = e.X;
                _selectionStop.Y = e.Y;
                RequestRefresh();
                return;
            }
            // Without a drag, tracking follows the mouse; base.Refresh paints at once, skipping
            // the timer, so the crosshair keeps up with the cursor.
            if (_trackMode != TrackMode.None)
            {
                SetTrackData();
                base.Refresh();
            }
        }

        /// <summary>
        /// Расчитать разницу положений точек на графике в мировых координатах
        /// </summary>
        /// <param name="scr1">первая точка (в экранных координатах)</param>
        /// <param name="scr2">вторая точка (в экранных координатах)</param>
        /// <returns>Точка разницы (вычитается от первой ко второй), always not <see cref="PointD.Empty"/></returns>
        private PointD WorldDiff(DrawingPoint scr1, DrawingPoint scr2)
        {
            // Both points are converted separately and subtracted in world units, so each axis
            // applies its own scale.
            PointD w1;
            ScreenToWorld(scr1, out w1);
            PointD w2;
            ScreenToWorld(scr2, out w2);
            return new PointD(w1.X - w2.X, w1.Y - w2.Y);
        }
        /// <summary>
        /// Событие при нажатии на кнопку мыши. Запоминает положение курсора, устанавливает признак режима мыши (zoom или панелирование)
        /// </summary>
        /// <param name="e">аргументы</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Левая кнопка - зуминг
            if (Pane.ChartRect.Contains(e.Location))
            {
                // A left press inside the plot area starts a zoom box; start and end are the same
                // point, so the box is empty until the mouse moves.
                if (e.Button == MouseButtons.Left)
                {
                    _state = ActionState.Zoom;
                    _clickPoint = e.Location;
                    _selectionStop = e.Location;
                    RequestRefresh();
                    return;
                }
                // Правая кнопка - панорамирование
                if (e.Button == MouseButtons.Right)
                {
                    // The range is saved before a right drag so a pan can be undone; OnMouseUp
                    // pops it again when the press turns out to be a still click.
                    SaveZoomPanState();
                    // VerticalSelectionEnabled makes the right drag mark an X band instead of
                    // panning.
                    _state = _verticalSelectionEnabled ? ActionState.VerticalSelect : ActionState.Panning;
                    _clickPoint = e.Location;
                    _rightButtonClickPoint = e.Location;
                    return;
                }
            }
            // возможно, мы на линиях осей
            else 
            {
                if (e.Button == MouseButtons.Left)
                {
                    // не все оси мы используем, т.к. наложения полностью исключены, поэтому обрабатываем только их
                    if (Pane.YAxis.IsPointInside(e.Location))
                    {
                        // The screen rows of the two range ends decide which end the drag moves.
                        // Example: WorldMin at row 400 and WorldMax at row 20 give a middle of 20
                        // + 380 / 2 = 210; a press at row 300 moves WorldMin, a press at row 100
                        // moves WorldMax.
                        int worldMinScreenY = Pane.YAxis.WorldToScreen(Pane.YAxis.WorldMin);
                        int worldMaxScreenY = Pane.YAxis.WorldToScreen(Pane.YAxis.WorldMax);
                        int middleScreenY = worldMaxScreenY + (worldMinScreenY - worldMaxScreenY) / 2;
                        _state = e.Location.Y >= middleScreenY ?
                            ActionState.VertAxisScaleBottom
                            : ActionState.VertAxisScaleTop;
                        // Saved after picking the state but before any change, so one undo
                        // restores the range from before the drag.
                        SaveZoomPanState();
                        _clickPoint = e.Location;
                        _trackPoint.Y = double.NaN;
                        Refresh();
                        return;
                    }

                    if (Pane.XAxis.IsPointInside(e.Location))
                    {
                        // Same split for X: WorldMin at column 50 and WorldMax at column 650 give
                        // a middle of 350; a press at column 200 moves WorldMin, one at column 500
                        // moves WorldMax.
                        int worldMinScreenX = Pane.XAxis.WorldToScreen(Pane.XAxis.WorldMin);
                        int worldMaxScreenX = Pane.XAxis.WorldToScreen(Pane.XAxis.WorldMax);
                        int middleScreenX = worldMinScreenX + (worldMaxScreenX - worldMinScreenX) / 2;
                        _state = e.Location.X <= middleScreenX ?
                            ActionState.HorAxisScaleLeft
                            : ActionState.HorAxisScaleRight;
                        SaveZoomPanState();
                        _clickPoint = e.Location;
                        _trackPoint.X = double.NaN;
                        Refresh();
                        return;
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // A right press on an axis shifts that axis alone; the Y axis is tested first.
                    if (Pane.YAxis.IsPointInside(e.Location))
                    {
                        SaveZoomPanState();
                        _state = ActionState.VertAxisPan;
                        _clickPoint = e.Location;
                        return;
                    }

                    if (Pane.XAxis.IsPointInside(e.Location))
                    {
                        SaveZoomPanState();
                        _state = ActionState.HorAxisPan;
                        _clickPoint = e.Location;
                    }
                }
            }
        }
        /// <summary>
        /// Обработка отпускания кнопки мыши. Осуществляет основные действия: меняет масштаб изображения или сдвигает его
        /// </summary>
        /// <param name="e">аргументы</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Левая кнопка - масштабирование
            if (e.Button == MouseButtons.Left)
            {
                // A single left click that moved at most 2 pixels, inside the plot area and with
                // markers on, places marker A at the release point instead of zooming; a double
                // click or a larger move goes on to the zoom logic.
                if (MarkersEnabled && _state == ActionState.Zoom
                    && Pane.ChartRect.Contains(e.Location)
                    && e.Clicks == 1 && Math.Abs(e.X - _clickPoint.X) <= 2 && Math.Abs(e.Y - _clickPoint.Y) <= 2)
                {
                    _selectionStop = DrawingPoint.Empty;
                    _clickPoint = DrawingPoint.Empty;
                    SetMarker("A", e.Location);
                    _state = ActionState.None;
                    return;
                }

                if (_state == ActionState.Zoom)
                {
                    _state = ActionState.None;
                    _selectionStop = e.Location;
                    // вывод на полный экран
                    if (_selectionStop.X < _clickPoint.X && _selectionStop.Y < _clickPoint.Y )
                    {
                        // A drag up and to the left (end both left of and above the start) resets
                        // to the full data range instead of zooming into the box.
                        UnZoom();
                    }
                    else
                    // проверяем не хотят ли указать точные границы по X (вертикальная линия), или по Y (горизонтальная линия)?
                    {
                        // The pixel extents pick the zoom kind. Example: from (100, 50) to (104,
                        // 200) the X extent is 4 and the Y extent 150, so only Y is zoomed,
                        // between the world values of the two rows; a drag of 150 by 4 zooms only
                        // X.
                        float screenYzoom = Math.Abs(_clickPoint.Y - _selectionStop.Y);
                        float screenXzoom = Math.Abs(_clickPoint.X - _selectionStop.X);
                        if (screenXzoom <= MinSelectionSize && screenYzoom > MinSelectionSize)
                        {
                            double x1World, y1World, x2World, y2World;
                            ScreenToWorld(_clickPoint, out x1World, out y1World);
                            ScreenToWorld(_selectionStop, out x2World, out y2World);
                            ZoomY(y1World, y2World);
                        }
                        else if (screenYzoom <= MinSelectionSize && screenXzoom > MinSelectionSize)
                        {
                            double x1World, y1World, x2World, y2World;
                            ScreenToWorld(_clickPoint, out x1World, out y1World);
                            ScreenToWorld(_selectionStop, out x2World, out y2World);
                            ZoomX(x1World, x2World);
                        }
                        else
                        {
                            // Both extents above MinSelectionSize zoom to the box; if both are 10
                            // or less, ZoomToScreen only schedules a repaint, so a small jitter
                            // does not zoom.
                            ZoomToScreen(_clickPoint.X, _clickPoint.Y, _selectionStop.X, _selectionStop.Y);
                        }
                    }
                }
                // Every left release ends the gesture, including one after an axis-scaling drag.
                _state = ActionState.None;
                return;
            }
            // Правая кнопка - сдвиг (панорамирование) - только при условии что нет перемещений, иначе это трек курсора
            if (e.Button == MouseButtons.Right)
            {
                // если это быстрый щелчок, то открываем контекстное меню, иначе - не открываем, т.к. тут или панорамирование, или трекирование
                if (e.Clicks == 1 && Math.Abs(e.X - _rightButtonClickPoint.X) <= 2 && Math.Abs(e.Y - _rightButtonClickPoint.Y) <= 2)
                {
                    // A still right click did not pan, so the state pushed on the press is dropped
                    // from the undo stack.
                    _zoomPanStorage.Pop();
                    _rightButtonClickPoint = DrawingPoint.Empty;
                    if (MarkersEnabled
                        && Pane.ChartRect.Contains(e.Location))
                    {
                        _state = ActionState.None;
                        _selectionStop = DrawingPoint.Empty;
                        _clickPoint = DrawingPoint.Empty;
                        // With markers on, a still right click in the plot area places marker B
                        // and no menu opens.
                        SetMarker("B", e.Location);
                        _state = ActionState.None;
                        return;
                    }
                    // The menu opens at the cursor's screen position.
                    CustomContextMenuStrip.Show(Control.MousePosition);
                }
                else if (_state == ActionState.VerticalSelect)
                {
                    // The range is passed as the two screen X pixel positions, press and last
                    // move, not as world values; their order follows the drag direction.
                    RangeSelectedArgs args = new RangeSelectedArgs(_clickPoint.X, _selectionStop.X);
                    _state = ActionState.None;
                    RequestRefresh();
                    OnRangeSelected(this, args);
                }
                // Every right release ends the gesture and clears both drag points.
                _state = ActionState.None;
                _selectionStop = DrawingPoint.Empty;
                _clickPoint = DrawingPoint.Empty;
            }
        }
        
        private void SetMarker(string name, DrawingPoint location)
        {
            // The marker position goes through the track code: the location becomes the mouse
            // position, and SetPointTrackData snaps it to the nearest X point of the selected
            // series and raises TrackDataChanged. Without a selected series or data the track
            // index keeps its old value and the marker takes that.
            _currentMousePos = location;
            SetPointTrackData();
            // Markers are matched by text, so a click reuses the first marker with that name and
            // only moves its index instead of adding another.
            Marker m = _markers.FirstOrDefault(marker => marker.Text == name);
            if (m == null)
            {
                AddMarker(new Marker() { Text = name, PointIndex = TrackIndex, Style = _markerStyle });
            }
            else
            {
                m.PointIndex = TrackIndex;
            }
            
            RequestRefresh();
            OnMarkersChanged();
        }

        /// <summary>
        /// Событие изменения видимости
        /// </summary>
        /// <param name="e">аргументы</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (IsDisposed) { return; }

            // не видимы - не обрабатываем
            if (Visible)
            {
                // Becoming visible schedules a repaint; hiding needs nothing, since OnPaint
                // returns early for a hidden control.
                Refresh();
            }
        }
        /// <summary>
        /// Событие отписки обработчика ввода
        /// </summary>
        /// <param name="e">аргументы</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Cleared so the next OnHandleCreated runs GL setup for the new handle.
            _glInitialized = false;
        }
        /// <summary>
        /// Событие инициализации обработчика ввода
        /// </summary>
        /// <param name="e">аргументы</param>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (IsDesignerHosted) { return; }
            
            // Runs once per handle: default GL state, viewport and projection are set, and the GL
            // version, extensions, renderer and vendor strings are logged when Info logging is on.
            if (!_glInitialized)
            {
                SetDefaultGlParams();
                SetViewport();
                SetProjection();
                if (log.IsInfoEnabled)
                {
                    // Tell us about the environment.
                    string version = GL.GetString(StringName.Version);
                    string extensions = GL.GetString(StringName.Extensions);
                    string renderer = GL.GetString(StringName.Renderer);
                    string vendor = GL.GetString(StringName.Vendor);
                    log.InfoFormat("Version: {0}", version);
                    log.InfoFormat("Extensions: {0}", extensions);
                    log.InfoFormat("Render: {0}", renderer);
                    log.InfoFormat("Vendor: {0}", vendor);
                }
                _glInitialized = true;
            }
        }
        /// <summary>
        /// Установить параметры гл
        /// </summary>
        void SetDefaultGlParams()
        {
            if (IsDesignerHosted)
            {
                return;
            }

            // DrawChart calls this again at the start of each frame, so these settings are
            // restored even if a drawer changed them.
            GL.LineWidth(1.0f);
            GL.Disable(EnableCap.Lighting);

            GL.ShadeModel(ShadingModel.Smooth);

            GL.Hint(HintTarget.LineSmoothHint, HintMode.Nicest);
            GL.Hint(HintTarget.PolygonSmoothHint, HintMode.Nicest);
            GL.Hint(HintTarget.PointSmoothHint, HintMode.Nicest);

            GL.Enable(EnableCap.PolygonSmooth);

            // The blend function is set here, but DrawChart switches blending off;
            // DrawVerticalSelection enables it for its translucent band and restores it
            // afterwards.
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            // Depth test and depth writes are off, so items are layered purely by drawing order.
            GL.Disable(EnableCap.DepthTest);
            GL.DepthMask(false);
            GL.Enable(EnableCap.PolygonOffsetFill);

            GL.PolygonOffset(0.0f, 0.5f);
            // Scissor test is on, so the GL.Scissor boxes set in DrawChart clip all drawing.
            GL.Enable(EnableCap.ScissorTest);
        }
        /// <summary>
        /// Задать видовое
        /// </summary>
        protected void SetViewport()
        {
            if (IsDesignerHosted)
            {
                return;
            }
            
            if (Pane != null)
            {
                // The viewport covers the whole pane rectangle, which OnSizeChanged keeps equal to
                // the client area.
                GL.Viewport(Pane.Rect);
            }
        }
        /// <summary>
        /// Установить проекцию
        /// </summary>
        protected void SetProjection()
        {
            if (IsDesignerHosted)
            {
                return;
            }

            // Orthographic projection with top at 0 and bottom at the pane height, so one unit is
            // one pixel and Y grows downward as in WinForms; with an empty client area the
            // projection stays identity.
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            if (Pane != null)
            {
                if (Pane.ClientRect.Width > 0)
                {
                    if (Pane.ClientRect.Height > 0)
                    {
                        GL.Ortho(0, Pane.Rect.Width, Pane.Rect.Height, 0, -1.0, 1.0);
                    }
                }
            }
            // Leaves the modelview matrix selected and reset, which ViewModeScreen and
            // ViewModeWorld build on.
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadIdentity();
        }
        /// <summary>
        /// Событие наступает при прорисовки элемента
        /// </summary>
        /// <param name="e">аргументы</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // не видимы - не отрисовываем
            if (!Visible) { return; }
            // No painting in the designer, where GL was never set up.
            if (IsDisposed || IsDesignerHosted) { return; }
            // false selects screen painting, with plot background, track cursor and selection
            // overlays.
            DrawChart(false);
        }
        /// <summary>
        /// Событие сробатывает при наследовании от родительского элемента (очень важно при старте)
        /// </summary>
        /// <param name="e">аргументы</param>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (IsDesignerHosted) { return; }

            if (_seriesList != null)
            {
                // Each series is asked for a full redraw whenever the control moves to another
                // parent.
                foreach (var series in _seriesList)
                {
                    series.RequestFullRedraw();
                }
            }

            Refresh();
        }
        /// <summary>
        /// Отрисовка
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SuppressUnmanagedCodeSecurity]
        protected void DrawChart(bool printing)
        {
            // GL calls go to the current context, which may belong to another GL control on the
            // same thread, so this chart's context is made current first.
            if (!Context.IsCurrent)
            {
                MakeCurrent();
            }
                
            try
            {
                // State, modelview and blending are reset at the start of each frame.
                SetDefaultGlParams();
                ViewModeScreen();
                GL.Disable(EnableCap.Blend);
                // The first scissor box covers the whole control so the clear reaches every pixel;
                // printing clears to white.
                GL.Scissor(0, 0, Width, Height);
                Gl2d.ClearScreen(printing ? Color.White : BackColor);
                DrawingRectangle rect = Pane.ClientRect;
                // критерий, если нет отрисовываемой области, то выходим, иначе - ошибка
                if (rect.Width <= 0 || rect.Height <= 0)
                {
                    // Returning from inside try still runs finally, so the cleared frame is
                    // finished and swapped.
                    return;
                }

                GL.Scissor(0, 0, ClientRectangle.Width, ClientRectangle.Height);

                // Axes measure their size first; the plot scissor box below uses the X axis size.
                YAxis.UpdateSize();
                XAxis.UpdateSize();
                // X auto-scale takes the combined bounds of all visible series at each paint,
                // without pushing undo state or raising ZoomChanged.
                if (XAxis.AutoScale)
                {
                    PointD min, max;
                    bool ok = FindBoundary(out min, out max);
                    if (ok && XAxis.AutoScale)
                    {
                        XAxis.WorldMin = min.X;
                        XAxis.WorldMax = max.X;
                    }
                }

                if (YAxis.AutoScale)
                {
                    // Y auto-scale fits the selected series' data inside the X range, so X is
                    // settled first.
                    ZoomToDataMinMax(false);
                }

                if (!printing)
                {
                    // The plot background is skipped when printing so the page stays white.
                    DrawingColor backColor = Pane.BackColor;
                    Gl2d.DrawFilledRectangle(backColor, Pane.ClientRect.Left, Pane.ClientRect.Top, Pane.ClientRect.Width,
                        Pane.ClientRect.Height);
                }

                XAxis xAxis = Pane.XAxis;
                YAxis yAxis = Pane.YAxis;
                xAxis.Draw();
                yAxis.Draw();
                DrawingRectangle cr = Pane.ClientRect;
                cr.Offset(0, 1);
                Gl2d.DrawRectangle(_pane.BorderColor, cr);

                // From here drawing uses world coordinates through the modelview matrix built by
                // ViewModeWorld.
                ViewModeWorld();
                
                // GL scissor boxes count rows upward from the bottom-left corner, so the plot box
                // starts at the X axis size from the bottom rather than at ClientRect.Top;
                // world-coordinate items are cut off outside it.
                GL.Scissor(Pane.ClientRect.Left, (int)Math.Floor(xAxis.AxisSize), Pane.ClientRect.Width,
                    Pane.ClientRect.Height);
                    
                foreach (var series in _seriesList)
                {
                    // Two-pass layering: world-coordinate series first, then the selected series
                    // so it lies on top; the pixel pass below repeats the same order.
                    if (!series.IsScreenCoords && series != SelectedSeries)
                    {
                        series.Draw();
                    }
                }

                if (SelectedSeries != null && !SelectedSeries.IsScreenCoords)
                {
                    SelectedSeries.Draw();
                }

                // Markers come after series and before drawers in both passes, and only while
                // MarkersEnabled is set.
                if (MarkersEnabled)
                {
                    foreach (var m in _markers)
                    {
                        if (!m.IsScreenCoords)
                        {
                            m.Draw();
                        }
                    }
                }

                foreach (var drawer in _drawers)
                {
                    if (drawer.IsScreenCoords)
                    {
                        continue;
                    }
                    drawer.Draw();
                }

                if (!printing)
                {
                    // Drawn in world mode under the plot scissor, so the crosshair is clipped to
                    // the plot.
                    DrawTrackCursor();
                }

                // The scissor box is widened to the whole control before the zoom selection is
                // drawn, so its outline is not cut at the plot edge.
                GL.Scissor(0, 0, ClientRectangle.Width, ClientRectangle.Height);
                if (!printing)
                {
                    DrawZoomSelection();
                }

                // Identity modelview: the remaining items draw in pixels.
                ViewModeScreen();
                foreach (var series in _seriesList)
                {
                    if (series.IsScreenCoords && series != SelectedSeries)
                    {
                        series.Draw();     
                    }
                }

                if (SelectedSeries != null && SelectedSeries.IsScreenCoords)
                {
                    SelectedSeries.Draw();
                }

                if (MarkersEnabled)
                {
                    foreach (var m in _markers)
                    {
                        if (!m.IsScreenCoords)
                        {
                            continue;
                        }
                        m.Draw();
                    }
                }

                foreach (var drawer in _drawers)
                {
                    if (!drawer.IsScreenCoords)
                    {
                        continue;
                    }
                    drawer.Draw();
                }
                
                // The translucent band is the last thing drawn, over all series, markers and
                // drawers.
                if (!printing && _verticalSelectionEnabled && _state == ActionState.VerticalSelect)
                {
                    DrawVerticalSelection();
                }

                return;
            }
            catch (Exception ex)
            {
                // Any drawing failure is logged as a warning and the paint still finishes and
                // swaps. The HandleProcessCorruptedStateExceptions attribute lets this catch also
                // take corrupted-state exceptions, such as access violations raised inside the
                // native GL driver, on .NET Framework.
                log.Warn("GlChart painting", ex);
            }
            finally
            {
                // Finish waits for all GL commands to complete before the error log and the swap.
                GL.Finish();
                GL.Flush();
                Util.LogGlError("GlChart.DrawChart, GL.Finish", log);
                try
                {
                    SwapBuffers();
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    // Swap failures are logged and rethrown, unlike drawing failures.
                    throw;
                }
                Util.LogGlError("GlChart.DrawChart, SwapBuffers", log);
            }
        }
        /// <summary>
        /// Установить режим "мир"
        /// </summary>
        public void ViewModeWorld()
        {
            XAxis xAxis = Pane.XAxis;
            YAxis yAxis = Pane.YAxis;
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadIdentity();
            // World to pixels: a point (x, y) lands at (Left + xRatio·(x − xmin), Bottom −
            // yRatio·(y − ymin)); the calls act on a vertex in reverse order. Example: Left 60,
            // Bottom 380, ratios 2 and 4, minima 10 and 0 put world (15, 5) at pixel (70, 360).
            GL.Translate(Pane.ClientRect.Left, Pane.ClientRect.Bottom, 0);
            GL.Scale(xAxis.Ratio, -yAxis.Ratio, 1);
            GL.Translate(-xAxis.WorldMin, -yAxis.WorldMin, 0);
        }
        /// <summary>
        /// Установить режим - экран
        /// </summary>
        public void ViewModeScreen()
        {
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadIdentity();
        }

        #endregion handling events

        #region Control drawing and interaction

        /// <summary>
        /// Событие при изменении размера
        /// </summary>
        /// <param name="e">аргументы</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (IsDisposed) { return; }
            
            if (Pane != null)
            {
                // The pane follows the client size before any GL call, so viewport and projection
                // below use the new size.
                Pane.Rect = DrawingRectangle.FromLTRB(0, 0, ClientRectangle.Width, ClientRectangle.Height);
            }
            if (Context != null)
            {
                if (!Context.IsCurrent)
                {
                    MakeCurrent();                        
                }
            }
            else
            {
                // Without a GL context there is nothing to update.
                return;
            }

            // если нет текущего контекста, выходим, иначе - краш
            SetDefaultGlParams();
            // Viewport and projection are rebuilt for the new pane size in the context made
            // current above.
            SetViewport();
            SetProjection();
        }
        /// <summary>
        /// Событие при крутилке мыши
        /// </summary>
        /// <param name="e">аргументы</param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Ignored outside the client area; PreFilterMessage checks the same before calling
            // here.
            if (!ClientRectangle.Contains(e.Location))
            {
                return;
            }
            
            base.OnMouseWheel(e);
            IAxis xAxis = XAxis;
            IAxis yAxis = YAxis;

            double xminOld = xAxis.WorldMin;
            double xmaxOld = xAxis.WorldMax;
            double yminOld = yAxis.WorldMin;
            double ymaxOld = yAxis.WorldMax;

            double xw, yw;
            // World point under the cursor, which the zoom keeps in place.
            ScreenToWorld(e.Location.X, e.Location.Y, out xw, out yw);
            double k = 1; // Коэффициент приближения.
            // ModifierKeys must equal exactly Control or Shift; Ctrl+Shift matches neither, so it
            // acts like no key and zooms both axes.
            bool ctrlKeyDown = ModifierKeys == Keys.Control;
            bool shiftKeyDown = ModifierKeys == Keys.Shift;
            bool noAxisKey = (ctrlKeyDown && shiftKeyDown) || (!ctrlKeyDown && !shiftKeyDown);
            // Wheel toward the user (negative delta) widens the range by 10%, away from the user
            // narrows it by 10%; a zero delta keeps k at 1.
            if (e.Delta < 0)
            {
                k = 1.1;
            }
            else if (e.Delta > 0)
            {
                k = 0.9;
            }
            
            // По горизонтали.
            if (ctrlKeyDown | noAxisKey)
            {
                // Both distances from the cursor to the range ends are scaled by k, which keeps
                // the cursor's world value at the same fraction of the axis. Example: range
                // 0..100, cursor at 20, k 0.9: 20 becomes 18 and 80 becomes 72, giving 2..92,
                // where 20 is still a fifth of the way across.
                double maxDist = xmaxOld - xw;
                double minDist = xw - xminOld;

                double xwMin = xw - minDist*k;
                double xwMax = xw + maxDist*k;

                // Zooming in stops once the new width would fall below 0.0001 world units.
                if (xwMax - xwMin >= 0.0001)
                {
                    // ZoomX and ZoomY each push undo state, so a wheel step on both axes pushes
                    // two entries.
                    ZoomX(xwMin, xwMax);
                }
            }

            // По вертикали.
            if (shiftKeyDown | noAxisKey)
            {
                double maxDist = ymaxOld - yw;
                double minDist = yw - yminOld;
                double ywMin = yw - minDist*k;
                double ywMax = yw + maxDist*k;

                if (ywMax - ywMin >= 0.0001)
                {
                    ZoomY(ywMin, ywMax);
                }
            }
        }

        /// <summary>
        /// Фильтр сообщений WinForms
        /// </summary>
        /// <param name="m">сообщение</param>
        /// <returns>выполняется ли тут сообщение?</returns>
        public bool PreFilterMessage(ref Message m)
        {
            // The filter sees messages for the whole application thread, so a disposed or
            // designer-hosted chart declines at once.
            if (IsDisposed || IsDesignerHosted)
            {
                return false;
            }

            // Проверка - что это колесико мыши (в том числе и когда мы попадаем в родителя Chart)
            if (m.Msg == WM_MOUSEWHEEL && Visible && Enabled && ParentForm != null && ParentForm.ContainsFocus)
            {
                // WM_MOUSEWHEEL carries the cursor's screen position in the low and high words of
                // LParam and the wheel delta in the high word of WParam, all read as signed so
                // positions on monitors left of or above the primary one stay negative.
                DrawingPoint screenP = new DrawingPoint(Util.SignedLOWORD(m.LParam), Util.SignedHIWORD(m.LParam));
                DrawingPoint p = PointToClient(screenP);
                // The wheel message goes to the focused window, so this lets the chart under the
                // cursor zoom while another control of the focused form has focus; returning true
                // consumes the message so that control does not scroll as well.
                if (ClientRectangle.Contains(p))
                {
                    MouseEventArgs args = new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, Util.SignedHIWORD(m.WParam));
                    OnMouseWheel(args);
                    return true;
                }
            }

            return false;
        }
        #endregion control drawing and interaction

        #region Zoom, unzoom, screen and world
        /// <summary>
        /// Сохранить изображение в файл
        /// </summary>
        /// <param name="fileName">Путь имени файла записи</param>
        /// <param name="format">формат изображения <see cref="ImageFormat"/></param>
        public void SaveCurrentImageAs(string fileName, ImageFormat format)
        {
            // base.Refresh paints synchronously, so the GL buffer holds a current frame before it
            // is read back.
            base.Refresh();
            using (Bitmap bmp = GrabScreenshot())
            {
                bmp.Save(fileName, format);
            }
        }
        /// <summary>
        /// Скопировать изображение в буфер обмена
        /// </summary>
        public void CopyCurrentImageToClipboard()
        {
            base.Refresh();
            using (Bitmap bmp = GrabScreenshot())
            {
                try
                {
                    Clipboard.Clear();
                    // copy set to true keeps the image on the clipboard after the application
                    // exits; up to 7 attempts, 200 ms apart, are made while another process holds
                    // the clipboard.
                    Clipboard.SetDataObject(bmp, true, 7, 200);
                }
                catch (Exception ex) 
                {
                    // On failure the message also names the window that holds the clipboard open,
                    // read through the Win32 calls declared above.
                    MessageBox.Show(ex.Message
                        + Environment.NewLine
                        + Environment.NewLine
                        + "The problem:"
                        + Environment.NewLine
                        + getOpenClipboardWindowText()
                        );
                }
            }
        }

        /// <summary>
        /// <para>Отменить панорамирование, приближения и т.п.</para>
        /// </summary>
        public void UndoPanZoom()
        {
            // Pops one entry; ZoomChanged is not raised on restore.
            RestoreZoomPanState();
        }
        /// <summary>
        /// Приблизить изображение на определенные проценты
        /// </summary>
        /// <param name="x">доля по X (-0.1 = 10% ближе)</param>
        /// <param name="y">доля по Y (-0.1 = 10% ближе)</param>
        public void ZoomPercent(double x, double y)
        {
            SaveZoomPanState();
            // Half the width change goes to each side, so the centre stays. Example: X range
            // 0..100 with x = -0.1 gives an adjustment of -5 and range 5..95, 10% narrower; x =
            // 0.1 gives -5..105.
            double adjustX = Math.Abs(XAxis.WorldMax - XAxis.WorldMin)*x/2;
            double adjustY = Math.Abs(YAxis.WorldMax - YAxis.WorldMin)*y/2;

            Pane.XAxis.WorldMin -= adjustX;
            Pane.XAxis.WorldMax += adjustX;
            Pane.YAxis.WorldMin -= adjustY;
            Pane.YAxis.WorldMax += adjustY;

            OnZoomChanged(this, EventArgs.Empty);
            RequestRefresh();
        }
        /// <summary>
        /// Приблизить отображение по оси X
        /// </summary>
        /// <param name="x">доля приближения</param>
        public void ZoomXPercent(double x)
        {
            SaveZoomPanState();

            // Uses the axis' WorldWidth, whereas ZoomPercent takes the absolute difference of the
            // bounds.
            double adjustX = Pane.XAxis.WorldWidth*x/2;

            Pane.XAxis.WorldMin -= adjustX;
            Pane.XAxis.WorldMax += adjustX;

            OnZoomChanged(this, EventArgs.Empty);
            RequestRefresh();
        }
        /// <summary>
        /// Приблизить отображение по оси Y
        /// </summary>
        /// <param name="y">доля приближения</param>
        public void ZoomYPercent(double y)
        {
            SaveZoomPanState();
            double adjustY = Pane.YAxis.WorldWidth*y/2;

            Pane.YAxis.WorldMin -= adjustY;
            Pane.YAxis.WorldMax += adjustY;

            OnZoomChanged(this, EventArgs.Empty);
            RequestRefresh();
        }
        /// <summary>
        /// Приблизить по оси X
        /// </summary>
        /// <param name="min">min точка</param>
        /// <param name="max">max точка</param>
        public void ZoomX(double min, double max)
        {
            try
            {
                // Saved before any change so UndoPanZoom returns to the previous range.
                SaveZoomPanState();
                Util.DefMinMax(ref min, ref max);
                // Suspended around both bound assignments and the event, so view changes made by
                // ZoomChanged handlers fold into the one Refresh that ResumeRefresh makes.
                SuspendRefresh();
                Pane.XAxis.WorldMin = min;
                Pane.XAxis.WorldMax = max;
                // обработать событие
                OnZoomChanged(this, EventArgs.Empty);
            }
            finally
            {
                // Runs even when an earlier step throws; the clamp in ResumeRefresh keeps the
                // depth from going negative if SuspendRefresh was not reached.
                ResumeRefresh();
            }
        }
        /// <summary>
        /// Приблизить по оси Y
        /// </summary>
        /// <param name="min">min точка</param>
        /// <param name="max">max точка</param>
        public void ZoomY(double min, double max)
        {
            try
            {
                SaveZoomPanState();
                Util.DefMinMax(ref min, ref max);
                SuspendRefresh();
                Pane.YAxis.WorldMin = min;
                Pane.YAxis.WorldMax = max;
                // обработать событие
                OnZoomChanged(this, EventArgs.Empty);
            }
            finally
            {
                ResumeRefresh();
            }
        }
        /// <summary>
        /// Отменить последнее приближение, или установить полный масштаб
        /// </summary>
        public void UnZoom()
        {
            PointD min = PointD.Empty, max = PointD.Empty;
            if (FindBoundary(out min, out max))
            {
                // Padding is 0.25% of the data span on each side (half the span times 0.005).
                // Example: X data 0..1000 gives 2.5 and range -2.5..1002.5; a span of 0, such as a
                // single point, gets 1 instead so the range is not empty.
                double xadj = Math.Abs(max.X - min.X) / 2 * 0.005;
                double yadj = Math.Abs(max.Y - min.Y) / 2 * 0.005;
                if (xadj == 0)
                {
                    xadj = 1;
                }

                if (yadj == 0)
                {
                    yadj = 1;
                }

                // SetZoom leaves auto-scaled axes alone and pushes undo state only when neither
                // axis auto-scales.
                SetZoom(min.X - xadj, max.X + xadj, min.Y - yadj, max.Y + yadj);
            }

            // When no visible series reports bounds, the range stays as it is and only a repaint
            // is scheduled.
            RequestRefresh();
        }
        /// <summary>
        /// Приблизить
        /// </summary>
        public void ZoomIn()
        {
            ZoomPercent(-0.1, -0.1);
        }
        /// <summary>
        /// Отдалить
        /// </summary>
        public void ZoomOut()
        {
            ZoomPercent(0.1, 0.1);
        }
        /// <summary>
        /// Приблизить
        /// </summary>
        /// <param name="x1">точка на координате экрана</param>
        /// <param name="y1">точка на координате экрана</param>
        /// <param name="x2">точка на координате экрана</param>
        /// <param name="y2">точка на координате экрана</param>
        public void ZoomToScreen(int x1, int y1, int x2, int y2)
        {
            // Boxes of 10 pixels or less in either direction are ignored.
            if (Math.Abs(x2 - x1) > MinSelectionSize && Math.Abs(y2 - y1) > MinSelectionSize)
            {
                double x1W, y1W, x2W, y2W;
                ScreenToWorld(x1, y1, out x1W, out y1W);
                ScreenToWorld(x2, y2, out x2W, out y2W);
                SetZoom(x1W, x2W, y1W, y2W);
            }

            RequestRefresh();
        }
        /// <summary>
        /// Приблизить в мировых координатах
        /// </summary>
        /// <param name="x1">точка</param>
        /// <param name="y1">точка</param>
        /// <param name="x2">точка</param>
        /// <param name="y2">точка</param>
        public void ZoomToWorld(double x1, double y1, double x2, double y2)
        {
            // Bounds are sorted first; a box with zero width or height is ignored.
            if (x2 < x1)
            {
                Util.Swap(ref x2, ref x1);
            }
            if (y2 < y1)
            {
                Util.Swap(ref y2, ref y1);
            }
            if (x1 != x2 && y1 != y2)
            {
                SetZoom(x1, x2, y1, y2);
            }
            RequestRefresh();
        }
        
        private void ZoomToDataMinMax(bool refresh)
        {
            // No selected series, no data or no points: the Y range is left unchanged.
            if (_selectedSeries == null)
            {
                return;
            }
            if (_selectedSeries.Data == null)
            {
                return;
            }
            if (_selectedSeries.Data.Count <= 0)
            {
                return;
            }
                
            // Only a request (refresh) is a zoom step: the auto-scale of each repaint neither
            // pushes undo history nor raises ZoomChanged, as the X auto-scale does not.
            if (refresh)
            {
                SaveZoomPanState();
            }
            double min = 0;
            double max = 0;
            // Y extremes of the selected series' points within the visible X range, padded by
            // 0.25% of their span on each side.
            _selectedSeries.Data.MinMaxY(XAxis.WorldMin, XAxis.WorldMax, out max, out min);
            double adj = Math.Abs(max - min) / 2 * 0.005;
            YAxis.WorldMin = min - adj;
            YAxis.WorldMax = max + adj;
            if (refresh)
            {
                OnZoomChanged(this, EventArgs.Empty);
                RequestRefresh();
            }
        }
        /// <summary>
        /// Запросить через контекстное меню
        /// </summary>
        public void ZoomToDataMinMax()
        {
            // The public form counts as a zoom step, with undo state and ZoomChanged.
            ZoomToDataMinMax(true);
        }
        /// <summary>
        /// Запросить через контекстное меню
        /// </summary>
        public void ZoomToDataZeroMax()
        {
            if (_selectedSeries == null)
            {
                return;
            }
            if (_selectedSeries.Data == null)
            {
                return;
            }
            if (_selectedSeries.Data.Count <= 0)
            {
                return;
            }
            
            SaveZoomPanState();
            double min, max;
            _selectedSeries.Data.MinMaxY(XAxis.WorldMin, XAxis.WorldMax, out max, out min);
            // The range runs from just below zero to just above the maximum, padded by 0.25% of
            // the maximum's magnitude. Example: a maximum of 200 gives -0.5..200.5.
            double adj = Math.Abs(max) / 2 * 0.005;
            YAxis.WorldMin = -adj;
            YAxis.WorldMax = max + adj;
            OnZoomChanged(this, EventArgs.Empty);
            RequestRefresh();
        }
        /// <summary>
        /// Найти точку на оси X текущего кривоителя соответствующую данному экранному положению
        /// </summary>
        /// <param name="x">положение на экране по X</param>
        /// <param name="y">положение на экране по Y</param>
        /// <returns>индекс в данном экранном положении (ближайший)</returns>
        public int PointIndexByScreenPoint(int x, int y)
        {
            // -1 when there is no selected series, no data or no points; otherwise the index
            // nearest by X alone, as the data's FindNearestXPointIndex reports it.
            int result = -1;
            if (_selectedSeries != null)
            {
                if (_selectedSeries.Data != null)
                {
                    if (_selectedSeries.Data.Count > 0)
                    {
                        double xw, yw;
                        ScreenToWorld(x, y, out xw, out yw);
                        result = _selectedSeries.Data.FindNearestXPointIndex(xw);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Определить границы данных (по всем кривоителям)
        /// </summary>
        /// <param name="min">минимальное положение (по осям)</param>
        /// <param name="max">максимальное положение (по осям)</param>
        /// <returns>найти положение по кривоителям имеет смысл?</returns>
        protected bool FindBoundary(out PointD min, out PointD max)
        {
            bool result = false;
            
            // Sentinels that any real value replaces; if no series contributes, false is returned
            // and min and max keep these values, so callers check the result before using them.
            min = new PointD(double.MaxValue, double.MaxValue);
            max = new PointD(double.MinValue, double.MinValue);
            
            if (_seriesList.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < _seriesList.Count; i++)
            {
                IChartSeries series = _seriesList[i];
                PointD tmpMin, tmpMax;
                // Hidden series and those whose own FindBoundary returns false are skipped.
                if (!series.Visible || !series.FindBoundary(out tmpMin, out tmpMax))
                {
                    continue;
                }

                if (tmpMax.X > max.X)
                {
                    max.X = tmpMax.X;
                }

                if (tmpMin.Y < min.Y)
                {
                    min.Y = tmpMin.Y;
                }

                if (tmpMin.X < min.X)
                {
                    min.X = tmpMin.X;
                }

                if (tmpMax.Y > max.Y)
                {
                    max.Y = tmpMax.Y;
                }

                result = true;
            }

            return result;
        }
        /// <summary>
        /// Установить приближение
        /// </summary>
        /// <param name="min">точка</param>
        /// <param name="max">точка</param>
        void SetZoom(DrawingPointF min, DrawingPointF max)
        {
            SetZoom(min.X, max.X, min.Y, max.Y);
        }
        /// <summary>
        /// Установить приближение
        /// </summary>
        /// <param name="xmin">min точка</param>
        /// <param name="xmax">max точка</param>
        /// <param name="ymin">min точка</param>
        /// <param name="ymax">max точка</param>
        void SetZoom(double xmin, double xmax, double ymin, double ymax)
        {
            // Undo is pushed only when both axes are manual; with one auto-scaled axis the change
            // is not recorded through this path.
            if (!XAxis.AutoScale & !YAxis.AutoScale)
            {
                SaveZoomPanState();
            }
            Util.DefMinMax(ref xmin, ref xmax);
            Util.DefMinMax(ref ymin, ref ymax);
            // An auto-scaled axis keeps its range, which DrawChart recomputes from data at each
            // paint.
            if (!XAxis.AutoScale)
            {
                XAxis.WorldMin = xmin;
                XAxis.WorldMax = xmax;
            }
            if (!YAxis.AutoScale)
            {
                YAxis.WorldMin = ymin;
                YAxis.WorldMax = ymax;
            }
            // ZoomChanged fires when at least one axis took the new range.
            if (!XAxis.AutoScale || !YAxis.AutoScale)
            {
                OnZoomChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Преобразовать точку в экранных координатах в мировые.
        /// </summary>
        /// <param name="xw">значение X в мировых координатах.</param>
        /// <param name="yw">значение Y в мировых координатах.</param>
        /// <param name="xs">out параметр: значение X в экранных координатах.</param>
        /// <param name="ys">out параметр: значение Y в экранных координатах.</param>
        public void WorldToScreen(double xw, double yw, out int xs, out int ys)
        {
            // Each axis converts its own coordinate, so the two axes can have different scales.
            xs = Pane.XAxis.WorldToScreen(xw);
            ys = Pane.YAxis.WorldToScreen(yw);
        }
        /// <summary>
        /// Преобразовать точку в экранных координатах в мировые.
        /// </summary>
        /// <param name="w">точка в мировых координатах.</param>
        /// <param name="xs">out параметр: значение X в экранных координатах.</param>
        /// <param name="ys">out параметр: значение Y в экранных координатах.</param>
        public void WorldToScreen(DrawingPointF w, out int xs, out int ys)
        {
            xs = Pane.XAxis.WorldToScreen(w.X);
            ys = Pane.YAxis.WorldToScreen(w.Y);
        }
        /// <summary>
        /// Получить экранные координаты из заданных координат окна.
        /// </summary>
        /// <param name="w">Мировая точка</param>
        /// <param name="scr">результирующая экранная точка.</param>
        public void WorldToScreen(DrawingPointF w, out DrawingPoint scr)
        {
            scr = new DrawingPoint(Pane.XAxis.WorldToScreen(w.X), Pane.YAxis.WorldToScreen(w.Y));
        }
        /// <summary>
        /// Получить экранные координаты из заданных координат окна.
        /// </summary>
        /// <param name="xw">значение X мировых координтат.</param>
        /// <param name="yw">значение Y мировых координаты.</param>
        /// <param name="scr">результирующая экранная точка.</param>
        public void WorldToScreen(float xw, float yw, out DrawingPoint scr)
        {
            scr = new DrawingPoint(Pane.XAxis.WorldToScreen(xw), Pane.YAxis.WorldToScreen(yw));
        }
        /// <summary>
        /// Получить координаты окна из заданных координат устройства.
        /// </summary>
        /// <param name="xs">значение X в экранных координатах.</param>
        /// <param name="ys">значение Y в экранных координатах.</param>
        /// <param name="xw">значение X в мировых координатах.</param>
        /// <param name="yw">значение Y в мировых координатах.</param>
        public void ScreenToWorld(int xs, int ys, out double xw, out double yw)
        {
            xw = Pane.XAxis.ScreenToWorld(xs);
            yw = Pane.YAxis.ScreenToWorld(ys);
        }
        /// <summary>
        /// Получить координаты окна из заданных координат устройства.
        /// </summary>
        /// <param name="scr">Точка в экранных координатах.</param>
        /// <param name="xw">out параметр; значение X в мировых координатах.</param>
        /// <param name="yw">out параметр; значение Y в мировых координатах.</param>
        public void ScreenToWorld(DrawingPoint scr, out double xw, out double yw)
        {
            xw = Pane.XAxis.ScreenToWorld(scr.X);
            yw = Pane.YAxis.ScreenToWorld(scr.Y);
        }
        /// <summary>
        /// Получить координаты окна из заданных координат устройства.
        /// </summary>
        /// <param name="scr">экранная точка.</param>
        /// <param name="w">out параметр, точка в мировых координатах.</param>
        public void ScreenToWorld(DrawingPoint scr, out DrawingPointF w)
        {
            // The float forms narrow the double results, which loses precision on large or finely
            // zoomed ranges.
            w = new DrawingPointF((float)Pane.XAxis.ScreenToWorld(scr.X), (float)Pane.YAxis.ScreenToWorld(scr.Y));
        }
        /// <summary>
        /// Получить координаты окна из заданных координат устройства.
        /// </summary>
        /// <param name="scr">Точка в экранных координатах.</param>
        /// <param name="w">out параметр; точка в мировых координатах.</param>
        public void ScreenToWorld(DrawingPoint scr, out PointD w)
        {
            w = new PointD(Pane.XAxis.ScreenToWorld(scr.X), Pane.YAxis.ScreenToWorld(scr.Y));
        }
        /// <summary>
        /// Получить координаты окна из заданных координат устройства.
        /// </summary>
        /// <param name="xs">значение X в экранных координатах.</param>
        /// <param name="ys">значение Y в экранных координатах.</param>
        /// <param name="w">точка в мировых координатах.</param>
        public void ScreenToWorld(int xs, int ys, out DrawingPointF w)
        {
            w = new DrawingPointF((float)Pane.XAxis.ScreenToWorld(xs), (float)Pane.YAxis.ScreenToWorld(ys));
        }
        /// <summary>
        /// Получить координаты окна из заданных координат устройства.
        /// </summary>
        /// <param name="xs">значение X в экранных координатах.</param>
        /// <param name="ys">значение Y в экранных координатах.</param>
        /// <param name="w">точка в мировых координатах.</param>
        /// <remarks>Всегда не <see cref="PointD.Empty"/></remarks>
        public void ScreenToWorld(int xs, int ys, out PointD w)
        {
            w = new PointD(Pane.XAxis.ScreenToWorld(xs), Pane.YAxis.ScreenToWorld(ys));
        }

        /// <summary>
        /// Сохранить положение обзора
        /// </summary>
        void SaveZoomPanState()
        {
            // Snapshot of both axis ranges; RestoreZoomPanState puts all four values back
            // together.
            AxisPos pos = new AxisPos()
            {
                MinX = XAxis.WorldMin,
                MaxX = XAxis.WorldMax,
                MinY = YAxis.WorldMin,
                MaxY = YAxis.WorldMax
            };
            _zoomPanStorage.Push(pos);
        }
        /// <summary>
        /// Вернуть положение обзора
        /// </summary>
        void RestoreZoomPanState()
        {
            // An empty history leaves the view unchanged.
            if (_zoomPanStorage.Count > 0)
            {
                AxisPos pos = _zoomPanStorage.Pop();
                XAxis.WorldMin = pos.MinX;
                XAxis.WorldMax = pos.MaxX;
                YAxis.WorldMin = pos.MinY;
                YAxis.WorldMax = pos.MaxY;
                RequestRefresh();
            }
        }

        #endregion zoom and unzoom, screen and world

        #region Trackdata and tracking
        /// <summary>
        /// Установить данные трека
        /// </summary>
        void SetTrackData()
        {
            // No track updates during a zoom or vertical-selection drag, so the track point stays
            // where it was when the drag began.
            if (_trackMode == TrackMode.None || _state == ActionState.Zoom || _state == ActionState.VerticalSelect)
            {
                return;
            }
            switch (_trackMode)
            {
                case TrackMode.Free:
                    SetFreeTrackData();
                    break;
                case TrackMode.Points:
                    // Points mode needs a selected series with data; otherwise the track point
                    // keeps its last value.
                    if (_selectedSeries != null && _selectedSeries.Data != null)
                    {
                        SetPointTrackData();
                    }

                    break;
            }
        }

        void SetFreeTrackData()
        {
            DrawingPointF pw;
            // The position passes through floats, so the Free-mode track point has float
            // precision.
            ScreenToWorld(_currentMousePos, out pw);
            _trackPoint.X = pw.X;
            _trackPoint.Y = pw.Y;
            OnTrackDataChanged(this);
        }

        void SetPointTrackData()
        {
            PointD pw;
            ScreenToWorld(_currentMousePos, out pw);
            if (_selectedSeries?.Data == null)
            {
                return;
            }
            // Nearest point by X alone; the mouse Y plays no part.
            _trackIndex = _selectedSeries.Data.FindNearestXPointIndex(pw.X);

            // Проверка выхода за пределы списка
            if (_trackIndex >= _selectedSeries.Data.Count)
            {
                // Clamping keeps the index usable: with 5 points a result of 7 becomes 4 and -1
                // becomes 0. With no points the first step gives -1, the second 0, and the check
                // below fails, so the track point becomes NaN.
                _trackIndex = _selectedSeries.Data.Count - 1;
            }

            if (_trackIndex < 0)
            {
                _trackIndex = 0;
            }

            if (_trackIndex < _selectedSeries.Data.Count)
            {
                double tx, ty;
                _selectedSeries.Data.GetXY(_trackIndex, out tx, out ty);
                _trackPoint.X = tx;
                _trackPoint.Y = ty;
            }
            else
            {
                _trackPoint.X = double.NaN;
                _trackPoint.Y = double.NaN;
            }

            // Raised in every case past the data check, the NaN case included.
            OnTrackDataChanged(this);
        }
        
        void DrawTrackCursor()
        {
            if (_trackMode == TrackMode.None || _state == ActionState.Zoom || _state == ActionState.VerticalSelect)
            {
                return;
            }
            
            // Called in world mode, so the pixel end points of each line are converted to world
            // coordinates before drawing.
            DrawingColor cursorColor = _cursorColor;
            if (_trackMode == TrackMode.Free)
            {
                // Free mode: a vertical line at the mouse X from top to bottom of the plot, and a
                // horizontal line at the mouse Y across the pane width.
                DrawingPoint firstPoint = new DrawingPoint(_currentMousePos.X, Pane.ClientRect.Top);
                DrawingPoint secondPoint = new DrawingPoint(_currentMousePos.X, Pane.ClientRect.Bottom);
                DrawingPointF w1;
                DrawingPointF w2;
                ScreenToWorld(firstPoint, out w1);
                ScreenToWorld(secondPoint, out w2);
                Gl2d.DrawLine(cursorColor, w1, w2);
                firstPoint = new DrawingPoint(Pane.Rect.Left, _currentMousePos.Y);
                secondPoint = new DrawingPoint(Pane.Rect.Right, _currentMousePos.Y);
                ScreenToWorld(firstPoint, out w1);
                ScreenToWorld(secondPoint, out w2);
                Gl2d.DrawLine(cursorColor, w1, w2);
            }
            else if (_trackMode == TrackMode.Points)
            {
                if (_selectedSeries != null && _selectedSeries.Data != null)
                {
                    DrawingPoint firstPoint = new DrawingPoint(_currentMousePos.X, Pane.Rect.Top);
                    DrawingPoint secondPoint = new DrawingPoint(_currentMousePos.X, Pane.Rect.Bottom);
                    PointD w1, w2;
                    ScreenToWorld(firstPoint, out w1);
                    ScreenToWorld(secondPoint, out w2);
                    if (_trackIndex != -1)
                    {
                        // Points mode: the vertical line sits at the tracked point's X and the
                        // horizontal one at its Y, so the crosshair snaps to data rather than
                        // following the mouse exactly.
                        w1.X = _trackPoint.X;
                        w2.X = _trackPoint.X;

                        Gl2d.DrawLine(cursorColor, w1, w2);
                        firstPoint = new DrawingPoint(Pane.Rect.Left, _currentMousePos.Y);
                        secondPoint = new DrawingPoint(Pane.Rect.Right, _currentMousePos.Y);
                        ScreenToWorld(firstPoint, out w1);
                        ScreenToWorld(secondPoint, out w2);
                        w1.Y = _trackPoint.Y;
                        w2.Y = _trackPoint.Y;
                        Gl2d.DrawLine(cursorColor, w1, w2);
                    }
                }
            }

            // Axis cursor values mirror the track point, or are NaN when ShowAxisCursorValues is
            // off.
            if (ShowAxisCursorValues)
            {
                XAxis.CursorValue = _trackPoint.X;
                YAxis.CursorValue = _trackPoint.Y;
            }
            else
            {
                XAxis.CursorValue = double.NaN;
                YAxis.CursorValue = double.NaN;
            }
        }
        #endregion trackdata and tracking

        void DisposeList(System.Collections.IEnumerable objects)
        {
            // Items that do not implement IDisposable are skipped.
            foreach (object v in objects)
            {
                IDisposable d = v as IDisposable;
                d?.Dispose();
            }
        }
        /// <summary>
        /// Нарисовать перекрестья обзора/
        /// </summary>
        void DrawZoomSelection()
        {
            if (_state != ActionState.Zoom)
            {
                return;
            }

            // Called in world mode, so both drag ends are converted to world coordinates; the same
            // 10-pixel rules as OnMouseUp pick the shape, so the outline matches the zoom the
            // release will make.
            PointD leftW, rightW;
            ScreenToWorld(_clickPoint, out leftW.X, out leftW.Y);
            ScreenToWorld(_selectionStop, out rightW.X, out rightW.Y);
            float screenYzoom = Math.Abs(_clickPoint.Y - _selectionStop.Y);
            float screenXzoom = Math.Abs(_clickPoint.X - _selectionStop.X);
            if (screenXzoom <= MinSelectionSize && screenYzoom > MinSelectionSize)
            {
                PointD top, bottom;
                ScreenToWorld(Pane.ClientRect.Left, Pane.ClientRect.Top, out top.X, out top.Y);
                ScreenToWorld(Pane.ClientRect.Right, Pane.ClientRect.Bottom, out bottom.X, out bottom.Y);
                // Y-only zoom: two horizontal lines across the plot width at the two drag rows;
                // top.X and bottom.X are the plot's left and right edges in world units.
                Gl2d.DrawLine(_cursorColor, top.X, leftW.Y, bottom.X, leftW.Y);
                Gl2d.DrawLine(_cursorColor, top.X, rightW.Y, bottom.X, rightW.Y);
            }
            else if (screenYzoom <= MinSelectionSize && screenXzoom > MinSelectionSize)
            {
                PointD top, bottom;
                ScreenToWorld(Pane.ClientRect.Left, Pane.ClientRect.Top, out top.X, out top.Y);
                ScreenToWorld(Pane.ClientRect.Right, Pane.ClientRect.Bottom, out bottom.X, out bottom.Y);
                // X-only zoom: two vertical lines over the plot height at the two drag columns.
                Gl2d.DrawLine(_cursorColor, leftW.X, top.Y, leftW.X, bottom.Y);
                Gl2d.DrawLine(_cursorColor, rightW.X, top.Y, rightW.X, bottom.Y);
            }
            else
            {
                // Corners are sorted so the rectangle has non-negative width and height whatever
                // the drag direction.
                if (rightW.X < leftW.X)
                {
                    double tmp = rightW.X;
                    rightW.X = leftW.X;
                    leftW.X = tmp;
                }

                if (rightW.Y < leftW.Y)
                {
                    double tmp = rightW.Y;
                    rightW.Y = leftW.Y;
                    leftW.Y = tmp;
                }

                DrawingRectangleF rect = DrawingRectangleF.FromLTRB((float)leftW.X, (float)leftW.Y, (float)rightW.X, (float)rightW.Y);
                Gl2d.DrawRectangle(_cursorColor, rect);
            }
        }
        /// <summary>
        /// Нарисовать перекрестья вертикального выделения
        /// </summary>
        void DrawVerticalSelection()
        {
            // рисуем прозрачный прямоугольник
            bool blend;
            bool alpha;
            // Blend and alpha-test states are read first and restored in finally, so later drawing
            // sees them as they were.
            GL.GetBoolean(GetPName.Blend, out blend);
            GL.GetBoolean(GetPName.AlphaTest, out alpha);
            GL.Enable(EnableCap.AlphaTest);
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            // Alpha test Always lets every fragment through; the translucency comes from blending
            // alone.
            GL.AlphaFunc(AlphaFunction.Always, 0);
            try
            {
                // Drawn in pixels: the band starts at the smaller drag column, spans the distance
                // between both and covers the full plot height. Example: press at column 300 and
                // mouse at 220 give left 220 and width 80.
                float left = _selectionStop.X < _clickPoint.X ? _selectionStop.X : _clickPoint.X;
                float top = Pane.ClientRect.Top;
                float height = Math.Abs(Pane.ClientRect.Height);
                float width = Math.Abs(_clickPoint.X - _selectionStop.X);
                Gl2d.DrawFilledRectangle(_verticalSelectionColor, left, top, width, height);
            }
            finally
            {
                if (blend)
                {
                    GL.Enable(EnableCap.Blend);
                }
                else
                {
                    GL.Disable(EnableCap.Blend);
                }

                if (alpha)
                {
                    GL.Enable(EnableCap.AlphaTest);
                }
                else
                {
                    GL.Disable(EnableCap.AlphaTest);
                }
            }
        }
        #region Series Functions
        /// <summary>
        /// содержит ли кривоитель
        /// </summary>
        /// <param name="series">кривоитель</param>
        /// <returns>проверить, содержит ли куривоатель заданный</returns>
        public bool ContainsSeries(IChartSeries series)
        {
            return _seriesList.Contains(series);
        }

        /// <summary>
        /// Добавить кривоитель
        /// </summary>
        /// <param name="series">ссылка на <see cref="IChartSeries"/></param>
        public void AddSeries(IChartSeries series)
        {
            // Duplicates are ignored; Parent is set before the series enters the list and Added is
            // called after, so Added sees the series already in place. No repaint is scheduled
            // here.
            if (!_seriesList.Contains(series))
            {
                series.Parent = this;
                _seriesList.Add(series);
                series.Added(this);
            }
        }

        /// <summary>
        /// Удалить кривоитель/с
        /// </summary>
        /// <param name="series">ссылки на набор кровоитель <see cref="IChartSeries"/></param>
        public void RemoveSeries(IEnumerable<IChartSeries> series)
        {
            // A null sequence is ignored.
            if (series == null)
            {
                return;
            }

            foreach (var ser in series)
            {
                // Each element goes through the single-series overload, so series not in the chart
                // are skipped.
                RemoveSeries(ser);
            }
        }
        /// <summary>
        /// Удалить кривоитель
        /// </summary>
        /// <param name="series">ссылка на <see cref="IChartSeries"/></param>
        public void RemoveSeries(IChartSeries series)
        {
            int index = _seriesList.IndexOf(series);
            if (index >= 0)
            {
                RemoveSeries(index);
            }
        }
        /// <summary>
        /// Удалить кривоитель
        /// </summary>
        /// <param name="index">индекс</param>
        public void RemoveSeries(int index)
        {
            // An index out of range throws from the list indexer. The series is detached, removed,
            // told through Removed and disposed when it is IDisposable; a removed selected series
            // clears the selection through the setter, which schedules a repaint.
            IChartSeries series = _seriesList[index];
            series.Parent = null;
            _seriesList.RemoveAt(index);
            series.Removed(this);
            // Важно для кэширования, для GL объектов
            (series as IDisposable)?.Dispose();
            if (SelectedSeries == series)
            {
                SelectedSeries = null;
            }
        }
        /// <summary>
        /// очистить кривоитель
        /// </summary>
        public void ClearSeries()
        {
            // Selection is cleared before any series is told or disposed.
            SelectedSeries = null;
            foreach (var series in _seriesList)
            {
                series.Removed(this);
            }
            // Every series gets Removed first, then each disposable one is disposed, then the list
            // is emptied.
            DisposeList(_seriesList);
            _seriesList.Clear();
            RequestRefresh();
        }
        /// <summary>
        /// Установить текущий кривоитель
        /// </summary>
        /// <param name="index">индекс</param>
        public void SetCurrentSeries(int index)
        {
            // An index out of range throws from the list indexer.
            SelectedSeries = _seriesList[index];
        }
        /// <summary>
        /// Установить текущий кривоитель
        /// </summary>
        /// <param name="ser">ссылка <see cref="IChartSeries"/></param>
        public void SetCurrentSeries(IChartSeries ser)
        {
            // Series not in the chart are ignored.
            if (_seriesList.Contains(ser))
            {
                SelectedSeries = ser;
            }
        }
        #endregion Series functionsg
        #region Drawers funcs
        /// <summary>
        /// Добавть графический примитив пользователя
        /// </summary>
        /// <param name="cd">графический примитив</param>
        public void AddDrawer(IChartDrawable cd)
        {
            // Same order as AddSeries: Parent, list, then Added; no repaint is scheduled.
            if (!_drawers.Contains(cd))
            {
                cd.Parent = this;
                _drawers.Add(cd);
                cd.Added(this);
            }
        }
        /// <summary>
        /// Удалить графический примитив от пользователя
        /// </summary>
        /// <param name="cd">графический примитив</param>
        public void RemoveDrawer(IChartDrawable cd)
        {
            int index = _drawers.IndexOf(cd);
            if (index >= 0)
            {
                RemoveDrawer(index);
            }
        }

        /// <summary>
        /// Удалить графический примитив по ссылке
        /// </summary>
        /// <param name="index">индекс</param>
        public void RemoveDrawer(int index)
        {
            // The disposable reference is taken first, Removed runs while the drawer is still
            // listed, and disposal comes after it leaves the list.
            IDisposable d = _drawers[index] as IDisposable;
            _drawers[index].Removed(this);
            _drawers.RemoveAt(index);
            d?.Dispose();
        }

        /// <summary>
        /// Очистить графические примитивы
        /// </summary>
        public void ClearDrawers()
        {
            // This also removes and disposes the marker panel created by Init.
            foreach (var drawer in _drawers)
            {
                drawer.Removed(this);
            }
            DisposeList(_drawers);
            _drawers.Clear();
            RequestRefresh();
        }
        #endregion Drawers funcs
        #region Marker funcs

        /// <summary>
        /// Добавть маркер
        /// </summary>
        /// <param name="cd">маркер</param>
        public void AddMarker(Marker cd)
        {
            // Duplicates are ignored; the chart's current MarkerStyle replaces any style the
            // marker carried.
            if (!_markers.Contains(cd))
            {
                cd.Parent = this;
                cd.Style = _markerStyle;
                _markers.Add(cd);
                cd.Added(this);
                RequestRefresh();
                OnMarkersChanged();
            }
        }
        /// <summary>
        /// Удалить маркер
        /// </summary>
        /// <param name="cd">маркер</param>
        public void RemoveMarker(Marker cd)
        {
            int index = _markers.IndexOf(cd);
            if (index >= 0)
            {
                RemoveMarker(index);
            }

            // A repaint is scheduled even when the marker was not found.
            RequestRefresh();
        }

        /// <summary>
        /// Удалить маркер по ссылке
        /// </summary>
        /// <param name="index">индекс</param>
        public void RemoveMarker(int index)
        {
            // An index out of range throws from the list indexer.
            _markers[index].Removed(this);
            _markers.RemoveAt(index);
            OnMarkersChanged();
            RequestRefresh();
        }

        /// <summary>
        /// Очистить маркеры
        /// </summary>
        public void ClearMarkers()
        {
            foreach (var marker in _markers)
            {
                marker.Removed(this);
            }
            // Each marker gets Removed, each disposable one is disposed, and MarkersChanged fires
            // once for the whole clear.
            DisposeList(_markers);
            _markers.Clear();
            OnMarkersChanged();
            RequestRefresh();
        }
        #endregion Marker funcs
        /// <summary>
        /// Очистить компонет и положение (не трогая стили и внешний вид)
        /// </summary>
        public void Clear()
        {
            // Series and drawers go; markers, styles, axis ranges and undo history stay.
            ClearSeries();
            ClearDrawers();

            // Track and mouse positions go back to empty, so no stale crosshair position or drag
            // point is used afterwards.
            _trackPoint = PointD.Empty;
            _trackIndex = 0;
            _clickPoint = DrawingPoint.Empty;
            _selectionStop = DrawingPoint.Empty;
            _currentMousePos = DrawingPoint.Empty;
            
            RequestRefresh();
        }
        /// <summary>
        /// Установить Log10 оси Y
        /// </summary>
        /// <param name="val">значение</param>
        public void SetLog10Y(bool val)
        {
            foreach (var series in _seriesList)
            {
                // Each series' data gets the flag; the axis ranges are not changed here.
                series.Data.LogY = val;
            }
            RequestRefresh();
        }
        /// <summary>
        /// Установить Log10 оси X
        /// </summary>
        /// <param name="val">значение</param>
        public void SetLog10X(bool val)
        {
            foreach (var series in _seriesList)
            {
                series.Data.LogX = val;
            }
            RequestRefresh();
        }

        /// <summary>
        /// Напечатать по умолчанию
        /// </summary>
        public void DefaultPrint()
        {
            var pd = new PrintDocument()
            {
                DocumentName = "Chart"
            };
            // The document's own page settings: the printer's DefaultPageSettings is a separate
            // object that the document does not read.
            pd.DefaultPageSettings.Landscape = true;
            // Margins are in hundredths of an inch, so 40 is 0.4 inch on each side.
            pd.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
            pd.PrintPage += pd_PrintPage;
            printPreviewDialog.Document = pd;
            // The preview also renders through pd_PrintPage, so the chart is drawn for the preview
            // and again for Print when the dialog closes with anything other than Cancel.
            if (printPreviewDialog.ShowDialog(this) != DialogResult.Cancel)
            {
                pd.Print();
            }
        }

        /// <summary>
        /// Для печати
        /// </summary>
        protected virtual void OnPrint()
        {
            // Virtual, so a derived chart can replace what the Print menu item does.
            DefaultPrint();
        }

        private void miSavePng_Click(object sender, EventArgs e)
        {
            // Filter and default extension are set on each use, since the same dialog serves the
            // other image formats and export.
            saveFileDialog.Filter = @"PNG (*.png)|*.png";
            saveFileDialog.DefaultExt = "png";
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                SaveCurrentImageAs(saveFileDialog.FileName, ImageFormat.Png);
            }
        }

        private void miSaveBmp_Click(object sender, EventArgs e)
        {
            // Same shared-dialog setup as the PNG item, for BMP.
            saveFileDialog.Filter = @"BMP (*.bmp)|*.bmp";
            saveFileDialog.DefaultExt = "bmp";
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                SaveCurrentImageAs(saveFileDialog.FileName, ImageFormat.Bmp);
            }
        }

        private void miSaveJpg_Click(object sender, EventArgs e)
        {
            // Same shared-dialog setup as the PNG item, for JPEG.
            saveFileDialog.Filter = @"JPG (*.jpg)|*.jpg";
            saveFileDialog.DefaultExt = "jpg";
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                SaveCurrentImageAs(saveFileDialog.FileName, ImageFormat.Jpeg);
            }
        }

        private void miCopyImage_Click(object sender, EventArgs e)
        {
            CopyCurrentImageToClipboard();
        }

        private void miCopyData_Click(object sender, EventArgs e)
        {
            CopyDataAsText();
        }

        private string getOpenClipboardWindowText()
        {
            IntPtr hWnd;
            StringBuilder text;

            // Handle of the window holding the clipboard open; its title is read into a
            // 501-character buffer, at most 500 characters.
            hWnd = GetOpenClipboardWindow();
            text = new StringBuilder(501);
            GetWindowText(hWnd.ToInt32(), text, 500);
            return text.ToString();
        }

        /// <summary>
        /// Скопировать данные в буфер обмена
        /// </summary>
        public void CopyDataAsText()
        {
            // Series that are null, have no data or have no points are skipped; with none left,
            // the clipboard is not touched.
            IExporter exporter = new TxtExporter();
            if (SeriesList != null && SeriesList.Count > 0)
            {
                List<IPointGetter> exports = new List<IPointGetter>(SeriesList.Count);
                foreach (var series in SeriesList)
                {
                    if (series == null || series.Data == null || series.Data.Count <= 0)
                    {
                        continue;
                    }
                    exports.Add(series.Data);
                }

                if (exports.Count > 0)
                {
                    using (var memStream = new MemoryStream())
                    {
                        // The text exporter writes into memory; the bytes are then decoded as
                        // UTF-8 starting at byte 3.
                        exporter.Export(exports, memStream);
                        memStream.Flush();
                        memStream.Seek(0, SeekOrigin.Begin);
                        byte[] bytes = memStream.ToArray();
                        string result = Encoding.UTF8.GetString(bytes, 3, bytes.Length - 3); // удаление BOM-я

                        try
                        {
                            Clipboard.Clear();
                            // Same clipboard settings as the image copy: kept after exit, 7
                            // attempts 200 ms apart.
                            Clipboard.SetDataObject(result, true, 7, 200);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message
                             + Environment.NewLine
                             + Environment.NewLine
                             + "The problem:"
                             + Environment.NewLine
                             + getOpenClipboardWindowText()
                             );
                        }
                    }
                }
            }
        }

        private void miPrint_Click(object sender, EventArgs e)
        {
            OnPrint();
        }

        void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // One page only.
            e.HasMorePages = false;
            // The chart is redrawn in print mode, on white without the plot background, crosshair
            // or selection overlays, and that frame is read back.
            DrawChart(true);
            using (Bitmap bmp = GrabScreenshot())
            {
                // High-quality compositing and interpolation apply to the bitmap scaling below.
                e.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                RectangleF rect = e.MarginBounds;
                // The scale fits the control image into the margin box keeping its aspect ratio.
                // Example: margins of 1020 by 770 and a pane of 701 by 402 give factors 1.455 and
                // 1.915; the smaller one yields about 1020 by 585, placed at the top-left margin
                // corner.
                float widthFactor = rect.Width / Math.Abs(Pane.Rect.Width);
                float heightFactor = rect.Height / Math.Abs(Pane.Rect.Height);
                float coefficient = Math.Min(widthFactor, heightFactor);
                RectangleF r2 = new RectangleF(e.MarginBounds.X, e.MarginBounds.Y, coefficient * Pane.Rect.Width,
                    coefficient * Math.Abs(Pane.Rect.Height));
                e.Graphics.DrawImage(bmp, r2);
            }
        }

        private void mi_ExportClick(object sender, EventArgs e)
        {
            if (SeriesList != null && SeriesList.Count > 0)
            {
                List<IPointGetter> exports = new List<IPointGetter>(SeriesList.Count);
                foreach (var series in SeriesList)
                {
                    // Series without data or with no points are skipped.
                    if (series.Data == null || series.Data.Count <= 0)
                    {
                        continue;
                    }
                    exports.Add(series.Data);
                }

                // The exporter comes from the Tag set in OnLoad.
                var exporter = (sender as ToolStripItem).Tag as IExporter;
                if (exports.Count > 0 && exporter != null)
                {
                    // The first filter entry is all files, and FilterIndex 1 selects it because
                    // the index counts from 1. The default extension is the exporter's, not the one
                    // an image save left behind.
                    saveFileDialog.Filter = $@"*.*|*.*|{exporter.FileExtension}|{exporter.FileExtension}";
                    saveFileDialog.FilterIndex = 1;
                    // The default extension is the exporter's pattern with leading asterisks and
                    // dots removed, for example "*.csv" becomes "csv".
                    saveFileDialog.DefaultExt = exporter.FileExtension.TrimStart('*', '.');
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // An existing file is truncated so no bytes of older, longer content
                        // remain after the export; a missing one is created.
                        FileMode mode = FileMode.OpenOrCreate;
                        if (File.Exists(saveFileDialog.FileName))
                        {
                            mode = FileMode.Truncate;
                        }
                        // FileShare.None keeps other processes from opening the file while it is
                        // written.
                        using (var fileStream = File.Open(saveFileDialog.FileName, mode, FileAccess.Write, FileShare.None))
                        {
                            exporter.Export(exports, fileStream);
                            fileStream.Flush();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Событие изменения кол-ва маркеров, или их положения
        /// </summary>
        protected virtual void OnMarkersChanged()
        {
            // Raised after marker additions, removals, clears and click placements.
            MarkersChanged?.Invoke(this, EventArgs.Empty);
        }

        public Bitmap GrabScreenshot()
        {
            // Bitmap of the client size; the caller owns it and disposes it.
            Bitmap bmp = new Bitmap(ClientSize.Width, ClientSize.Height);
            // Format24bppRgb keeps each pixel as blue, green, red bytes in memory, which is why
            // the read below asks GL for Bgr order.
            BitmapData data = bmp.LockBits(ClientRectangle, ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            // Reads the whole client area from the current GL read buffer directly into the locked
            // bitmap memory.
            GL.ReadPixels(0, 0, ClientSize.Width, ClientSize.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgr, PixelType.UnsignedByte, data.Scan0);
            bmp.UnlockBits(data);
            // GL returns rows from the bottom up, so the image is flipped vertically; a 180 degree
            // rotation followed by a horizontal flip amounts to a vertical flip.
            bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
            return bmp;
        }

        #endregion Private and protected methodsg
    }
}
