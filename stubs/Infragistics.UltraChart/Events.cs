// Stands in for Infragistics UltraChart (Infragistics4.Win.UltraWinChart): the chart events' arguments
// (Shared.Events) that 001's handlers read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Shared.Events
{
    public delegate void FillSceneGraphEventHandler(object sender, FillSceneGraphEventArgs e);
    public delegate void ChartDrawItemEventHandler(object sender, ChartDrawItemEventArgs e);
    public delegate void ChartDataEventHandler(object sender, ChartDataEventArgs e);
    public delegate void ChartTransform3DEventHandler(object sender, ChartTransform3DEventArgs e);
    public delegate void ChartScrollScaleEventHandler(object sender, ChartScrollScaleEventArgs e);

    /// <summary>Raised once the scene is built: handlers may add shapes to SceneGraph.</summary>
    public class FillSceneGraphEventArgs : EventArgs
    {
        public FillSceneGraphEventArgs(SceneGraph scene, Hashtable grid, ChartCore core)
        {
            SceneGraph = scene;
            Grid = grid;
            ChartCore = core;
        }

        public SceneGraph SceneGraph { get; }

        /// <summary>The axes of the plot ("X", "Y"), each an IAdvanceAxis.</summary>
        public Hashtable Grid { get; }

        public ChartCore ChartCore { get; }
    }

    /// <summary>Raised for each shape before it is drawn.</summary>
    public class ChartDrawItemEventArgs : EventArgs
    {
        public ChartDrawItemEventArgs(Primitive primitive, bool hasData)
        {
            Primitive = primitive;
            HasData = hasData;
        }

        public Primitive Primitive { get; }
        public bool HasData { get; }
    }

    /// <summary>Raised when a data shape is clicked, entered or left.</summary>
    public class ChartDataEventArgs : EventArgs
    {
        public ChartDataEventArgs(Primitive primitive, int row, int column, string layerId)
        {
            Primitive = primitive;
            DataRow = row;
            DataColumn = column;
            LayerID = layerId;
        }

        public Primitive Primitive { get; }
        public int DataRow { get; }
        public int DataColumn { get; }
        public string LayerID { get; }
    }

    /// <summary>Raised when the 3D view was rotated.</summary>
    public class ChartTransform3DEventArgs : EventArgs { }

    /// <summary>Raised when an axis is scrolled or scaled.</summary>
    public class ChartScrollScaleEventArgs : EventArgs
    {
        public ChartScrollScaleEventArgs(AxisNumber axis, double newValue)
        {
            AxisNumber = axis;
            NewValue = newValue;
        }

        public AxisNumber AxisNumber { get; }
        public double NewValue { get; }
    }
}
