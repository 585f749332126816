// Stand-in for AMTWebEditNET's ProgBarPlus, the animated "busy" bar: it keeps the settings the
// designers give it and draws a plain bar; the programs only show and hide it.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AMTWebEditNET
{
    public class ProgBarPlus : Control
    {
        public enum eBarStyle
        {
            bsLinearBlend,
            Blend,
            HatchStyle
        }

        public enum eBarType
        {
            btDashRotate,
            Cylon
        }

        public class cCorners
        {
            public short All;
            public short LowerLeft;
            public short LowerRight;
            public short UpperLeft;
            public short UpperRight;
        }

        public cBlendItems BarColorBlend { get; set; }
        public Color BarColorSolid { get; set; } = Color.MediumBlue;
        public Color BarColorSolidB { get; set; } = Color.White;
        public short BarLengthValue { get; set; }
        public Padding BarPadding { get; set; }
        public eBarStyle BarStyleFill { get; set; }
        public HatchStyle BarStyleHatch { get; set; }
        public LinearGradientMode BarStyleLinear { get; set; }
        public Image BarStyleTexture { get; set; }
        public eBarType BarType { get; set; }
        public short BorderWidth { get; set; }
        public cCorners Corners { get; } = new cCorners();
        public short CylonInterval { get; set; }
        public float CylonMove { get; set; }
        public bool CylonRun { get; set; }
        public cFocalPoints FocalPoints { get; set; }
        public Font ShapeTextFont { get; set; }
        public int Value { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush objBrush = new SolidBrush(BarColorSolid))
            {
                // This stub fills Value percent of the width with BarColorSolid (Value 50 on 200
                // pixels fills 100) and ignores every style, corner and Cylon setting, which the
                // library control draws with.
                e.Graphics.FillRectangle(objBrush, 0, 0, Width * Value / 100, Height);
            }
        }
    }

    public class cBlendItems
    {
        public Color[] iColor;
        public float[] iPoint;
    }

    public class cFocalPoints
    {
        public PointF CenterPoint;
        public PointF FocusScales;
    }
}
