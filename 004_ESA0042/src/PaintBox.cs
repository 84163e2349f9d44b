/*
 * Renders the collected T1 paths and measures the area they cover. GetAreaInMM2 sizes the control
 * from the bounds, adds a margin of one tool diameter on each side, and draws the control into a
 * bitmap through OnPaint with a pen as wide as the tool. It then counts dark pixels and divides by
 * the squared scale.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ESA0042
{
    public class PaintBox : PictureBox
    {
        private List<List<PointF>> m_listAreas;
        private float m_fDiameterT1 = 0;
        private Bitmap m_bitmap = null;
        public Bitmap BitmapArea { get { return m_bitmap; } }

        private int m_nXOffset = 0;
        private int m_nYOffset = 0;
        private int m_nFactorScaleMMtoPixel = 0;

        public PaintBox(float fDiameterT1, int nFactorScaleMMtoPixel) : base()
        {
            m_fDiameterT1 = fDiameterT1;
            Dock = DockStyle.Fill;
            m_bitmap = null;
            m_nFactorScaleMMtoPixel = nFactorScaleMMtoPixel;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The pen is as wide as the tool diameter in pixels, so 6 mm at factor 3 gives 18 px
            // and each path covers the width the tool cuts.
            Pen pen = new Pen(System.Drawing.Color.Black, m_fDiameterT1 * m_nFactorScaleMMtoPixel);
            pe.Graphics.Clear(Color.White);
            foreach (List<PointF> listPointF in m_listAreas)
            {
                PointF point1 = NormalizePoint(listPointF[0]);
                // A path with one point draws nothing.
                for (int i = 1; i < listPointF.Count; i++)
                {
                    PointF point2 = NormalizePoint(listPointF[i]);
                    pe.Graphics.DrawLine(pen, point1, point2);
                    point1 = point2;
                }
            }
        }
        /// <summary>
        /// Converts thousandths to pixels and adds the offset. 10000 at factor 3 with an offset of
        /// 78 gives 108.
        /// </summary>
        private PointF NormalizePoint(PointF point)
        {
            float x = (float)(point.X / 1000f);
            float y = (float)(point.Y / 1000f);
            float xNorm = x * m_nFactorScaleMMtoPixel;
            y = y * m_nFactorScaleMMtoPixel;
            float newx = xNorm + m_nXOffset;
            y = y + m_nYOffset;
            return new PointF(newx, y);
        }
        public float GetAreaInMM2(int nXOffset, int nYOffset, int nWidth, int nHeight, List<List<PointF>> listAreas)
        {
            float fArea = 0;
            m_listAreas = listAreas;
            // The cast truncates to whole millimetres before scaling. An offset of 20000 with
            // diameter 6 at factor 3 gives (20 + 6) * 3 = 78 px, a margin of one diameter.
            m_nXOffset = (int)(nXOffset / 1000f + m_fDiameterT1) * m_nFactorScaleMMtoPixel;
            m_nYOffset = (int)(nYOffset / 1000f + m_fDiameterT1) * m_nFactorScaleMMtoPixel;
            // The span plus one diameter on each side. A 50000 span with diameter 6 at factor 3
            // gives (50 + 12) * 3 = 186 px.
            Width = (int)(nWidth / 1000f + m_fDiameterT1 * 2.0f) * m_nFactorScaleMMtoPixel;
            Height = (int)(nHeight / 1000f + m_fDiameterT1 * 2.0f) * m_nFactorScaleMMtoPixel; ;
            m_bitmap = new Bitmap(Width, Height);
            // Rendering calls OnPaint, which needs m_listAreas and the offsets set above.
            DrawToBitmap(m_bitmap, new Rectangle(0, 0, Width, Height));
            for (int i = 0; i < Width; i++)
            {
                for (int j = 0; j < Height; j++)
                {
                    // Pixels with red below 64 count as covered, so anti-aliased edge pixels
                    // lighter than that are left out.
                    if (m_bitmap.GetPixel(i, j).R < 64)
                        fArea++;
                }
            }
            // Each mm² covers factor² pixels, so 900 dark pixels at factor 3 give 100 mm².
            return fArea / m_nFactorScaleMMtoPixel / m_nFactorScaleMMtoPixel;
        }
    }
}
