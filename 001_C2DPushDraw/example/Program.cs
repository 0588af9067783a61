/*
 * Builds a window filled by one C2DPushDraw graph with a 0–100 % range, then a WinForms timer
 * random-walks a reading and pushes each value into the graph.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C2DPushDraw.Example
{
    /// <summary>
    /// Hosts one graph and pushes a reading into it every 200 ms.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form { Text = "C2DPushDraw example", ClientSize = new Size(320, 120) };
            C2DPushDraw graph = new C2DPushDraw { Dock = DockStyle.Fill };
            graph.SetRange(new PointF(0, 100));
            graph.SetUnit("%");
            graph.SetTitle("Load");
            form.Controls.Add(graph);

            Random random = new Random();
            float reading = 50;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // Next's upper bound is exclusive, so each step is -10..10 before clamping to
                // 0..100; e.g. 95 + 8 = 103 becomes 100.
                reading = Math.Max(0, Math.Min(100, reading + random.Next(-10, 11)));
                graph.SetLastData(reading);
            };
            timer.Start();
            Application.Run(form);
        }
    }
}
