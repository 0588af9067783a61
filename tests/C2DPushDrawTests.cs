/*
 * Checks the push graph by painting it into a bitmap and counting the red data pixels in each
 * column: each reading becomes one column, the newest at the right edge, scaled to the range and
 * clamped to it, and the kept history is cut to the graph width.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class C2DPushDrawTests
    {
        static C2DPushDraw.C2DPushDraw NewGraph(int width)
        {
            C2DPushDraw.C2DPushDraw graph = new C2DPushDraw.C2DPushDraw();
            graph.Size = new Size(width, 70);
            graph.BackColor = Color.White;
            graph.ForeColor = Color.Black;
            graph.GraphDataColor = Color.Red;
            graph.SetGraphColorAlpha(255);
            return graph;
        }

        /// <summary>Bar height of every column, in painted red pixels.</summary>
        static int[] Bars(Control graph)
        {
            using (Bitmap bmp = new Bitmap(graph.Width, graph.Height))
            {
                graph.DrawToBitmap(bmp, new Rectangle(0, 0, graph.Width, graph.Height));
                int[] bars = new int[graph.Width];
                for (int x = 0; x < graph.Width; x++)
                    for (int y = 0; y < graph.Height; y++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        // Only strongly red pixels count, so the white background and black
                        // foreground add nothing.
                        if (c.R > 200 && c.G < 60 && c.B < 60) bars[x]++;
                    }
                return bars;
            }
        }

        /// <summary>
        /// Gives the index of the last column with any bar, or -1 when every column is empty.
        /// </summary>
        static int Rightmost(int[] bars)
        {
            int x = bars.Length - 1;
            while (x >= 0 && bars[x] == 0) x--;
            return x;
        }

        [Fact]
        public void ReadingsLandAsScaledClampedBarsNewestRightmost()
        {
            C2DPushDraw.C2DPushDraw graph = NewGraph(190);
            graph.SetRange(new PointF(0, 100));
            // With range 0 to 100, 150 clamps to a full bar and -10 to none, so from the right the
            // columns are 75 %, empty, full and 25 %, with nothing before them.
            foreach (float reading in new float[] { 25, 150, -10, 75 })
                graph.SetLastData(reading);

            int[] bars = Bars(graph);
            int x = Rightmost(bars);
            int full = bars[x - 2];
            Assert.True(full > 20);
            Assert.Equal((int)(0.75f * full), bars[x]);
            Assert.Equal(0, bars[x - 1]);
            Assert.Equal((int)(0.25f * full), bars[x - 3]);
            Assert.Equal(0, bars[x - 4]);
        }

        [Fact]
        public void SetRangeTakesEitherOrder()
        {
            C2DPushDraw.C2DPushDraw ascending = NewGraph(190), descending = NewGraph(190);
            // The range given high-first must draw 200 as a full bar and 150 as half of it,
            // exactly as the low-first graph does.
            ascending.SetRange(new PointF(100, 200));
            descending.SetRange(new PointF(200, 100));
            foreach (C2DPushDraw.C2DPushDraw graph in new[] { ascending, descending })
            {
                graph.SetLastData(200);
                graph.SetLastData(150);
            }
            int[] a = Bars(ascending), d = Bars(descending);
            int x = Rightmost(a);
            Assert.Equal(x, Rightmost(d));
            Assert.Equal(a[x - 1] / 2, a[x]);
            Assert.Equal(a[x], d[x]);
            Assert.Equal(a[x - 1], d[x - 1]);
        }

        [Fact]
        public void HistoryIsTrimmedToTheGraphWidthAfterAPaint()
        {
            C2DPushDraw.C2DPushDraw graph = NewGraph(200);
            // 400 readings overflow the 200-pixel width; after the first paint, widening to 600
            // still shows only as many columns as fitted before, so the extra readings were
            // dropped, not just hidden.
            for (int i = 0; i < 400; i++) graph.SetLastData(100);
            int width = Rightmost(Bars(graph)) + 1;

            graph.Width = 600;
            int[] bars = Bars(graph);
            int count = 0;
            foreach (int bar in bars) if (bar > 0) count++;
            Assert.Equal(width, count);
        }

        [Fact]
        public void OpacityAndAlphaAreClamped()
        {
            C2DPushDraw.C2DPushDraw graph = NewGraph(190);
            graph.GraphColorOpacity = 2;
            Assert.Equal(1.0, graph.GraphColorOpacity);
            graph.GraphColorOpacity = -1;
            Assert.Equal(0.0, graph.GraphColorOpacity);
            // Alpha outside 0 to 255 clamps to full or zero opacity.
            graph.SetGraphColorAlpha(300);
            Assert.Equal(1.0, graph.GraphColorOpacity);
            graph.SetGraphColorAlpha(-5);
            Assert.Equal(0.0, graph.GraphColorOpacity);
        }
    }
}
