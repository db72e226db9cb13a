// Stand-in for the commercial ActiveX display and plot libraries (AxisAnalogLibrary,
// AxiPlotLibrary, iPlotLibrary), which no registry serves: a numeric display built on Label and a
// trend plot drawn with ZedGraph, with only the members that src/ and its designer code use.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace AxisAnalogLibrary
{
    /// <summary>A large numeric display of Value with Precision decimals.</summary>
    public class AxiSevenSegmentAnalogX : Label
    {
        private double FValue;
        private int FPrecision;

        public AxiSevenSegmentAnalogX()
        {
            BackColor = Color.Black;
            ForeColor = Color.Lime;
            Font = new Font(FontFamily.GenericMonospace, 24, FontStyle.Bold);
            TextAlign = ContentAlignment.MiddleRight;
            Show(0, 0);
        }

        public double Value
        {
            get { return FValue; }
            set { Show(value, FPrecision); }
        }

        public int Precision
        {
            get { return FPrecision; }
            set { Show(FValue, value); }
        }

        private void Show(double value, int precision)
        {
            FValue = value;
            FPrecision = precision;
            Text = value.ToString("F" + precision);
        }
    }
}

namespace iPlotLibrary
{
    public interface IiPlotChannelX
    {
        void ResetElapsedStartTime();
        void AddYElapsedTime(double y);
    }

    public interface IiPlotAxisX
    {
        double Min { get; set; }
        double Span { get; set; }
    }

    public interface IiPlotToolBarX
    {
        void DoButtonClickResume();
        void DoButtonClickZoomIn();
        void DoButtonClickZoomOut();
        void DoButtonClickZoomBox();
    }
}

namespace AxiPlotLibrary
{
    using iPlotLibrary;
    using ZedGraph;

    public class IiPlotXEvents_OnMouseDownEvent
    {
        /// <summary>1 left, 2 right, 4 middle.</summary>
        public int button;
        public int x;
        public int y;

        public IiPlotXEvents_OnMouseDownEvent(int button, int x, int y)
        {
            this.button = button;
            this.x = x;
            this.y = y;
        }
    }

    public delegate void IiPlotXEvents_OnMouseDownEventHandler(object sender, IiPlotXEvents_OnMouseDownEvent e);

    /// <summary>
    /// A trend plot: channel 0 on the left Y axis, channel 1 on the right one, each point placed at
    /// the seconds since its channel's ResetElapsedStartTime.
    /// </summary>
    public class AxiPlotX : ZedGraphControl, IiPlotToolBarX
    {
        private readonly Channel[] FChannels;

        public new event IiPlotXEvents_OnMouseDownEventHandler OnMouseDown;

        public AxiPlotX()
        {
            IsShowContextMenu = false;
            IsEnableHZoom = false;
            IsEnableVZoom = false;
            GraphPane.Title.IsVisible = false;
            GraphPane.XAxis.Title.Text = "s";
            GraphPane.Y2Axis.IsVisible = true;
            FChannels = new[] { new Channel(this, "V", Color.Blue, false), new Channel(this, "R", Color.Red, true) };
            MouseDownEvent += delegate(ZedGraphControl sender, MouseEventArgs e)
            {
                int button = e.Button == MouseButtons.Left ? 1 : e.Button == MouseButtons.Right ? 2 : 4;
                if (OnMouseDown != null) OnMouseDown(this, new IiPlotXEvents_OnMouseDownEvent(button, e.X, e.Y));
                return false;
            };
        }

        public IiPlotChannelX get_Channel(int index)
        {
            return FChannels[index];
        }

        public IiPlotAxisX get_YAxis(int index)
        {
            return new AxisX(index == 0 ? (Axis)GraphPane.YAxis : GraphPane.Y2Axis);
        }

        public IiPlotToolBarX get_ToolBar(int index)
        {
            return this;
        }

        public void ClearAllData()
        {
            foreach (CurveItem curve in GraphPane.CurveList)
                ((IPointListEdit)curve.Points).Clear();
            Redraw();
        }

        private void Redraw()
        {
            AxisChange();
            Invalidate();
        }

        public void DoButtonClickResume()
        {
            ZoomOutAll(GraphPane);
            foreach (Axis axis in new Axis[] { GraphPane.XAxis, GraphPane.YAxis, GraphPane.Y2Axis })
            {
                axis.Scale.MinAuto = true;
                axis.Scale.MaxAuto = true;
            }
            Redraw();
        }

        public void DoButtonClickZoomIn()
        {
            Zoom(0.5);
        }

        public void DoButtonClickZoomOut()
        {
            Zoom(2.0);
        }

        /// <summary>Scales the span of every axis about its middle.</summary>
        private void Zoom(double fraction)
        {
            foreach (Axis axis in new Axis[] { GraphPane.XAxis, GraphPane.YAxis, GraphPane.Y2Axis })
            {
                double middle = (axis.Scale.Min + axis.Scale.Max) / 2, half = (axis.Scale.Max - axis.Scale.Min) * fraction / 2;
                axis.Scale.Min = middle - half;
                axis.Scale.Max = middle + half;
            }
            Redraw();
        }

        /// <summary>Turns dragging a box to zoom on or off.</summary>
        public void DoButtonClickZoomBox()
        {
            IsEnableHZoom = !IsEnableHZoom;
            IsEnableVZoom = IsEnableHZoom;
        }

        private class Channel : IiPlotChannelX
        {
            private readonly AxiPlotX FPlot;
            private readonly LineItem FCurve;
            private readonly Stopwatch FElapsed = Stopwatch.StartNew();

            public Channel(AxiPlotX plot, string name, Color color, bool onY2)
            {
                FPlot = plot;
                FCurve = plot.GraphPane.AddCurve(name, new PointPairList(), color, SymbolType.None);
                FCurve.IsY2Axis = onY2;
            }

            public void ResetElapsedStartTime()
            {
                FElapsed.Restart();
            }

            public void AddYElapsedTime(double y)
            {
                FCurve.AddPoint(FElapsed.Elapsed.TotalSeconds, y);
                FPlot.Redraw();
            }
        }

        private class AxisX : IiPlotAxisX
        {
            private readonly Axis FAxis;

            public AxisX(Axis axis)
            {
                FAxis = axis;
            }

            public double Min
            {
                get { return FAxis.Scale.Min; }
                set { FAxis.Scale.Min = value; }
            }

            /// <summary>Max less Min; setting it moves Max.</summary>
            public double Span
            {
                get { return FAxis.Scale.Max - FAxis.Scale.Min; }
                set { FAxis.Scale.Max = FAxis.Scale.Min + value; }
            }
        }
    }
}
