/*
 * Renders a scrolling bar graph of a value stream inside a WinForms user control, with min, mid
 * and max labels in a column on the right and a title line with the latest value along the bottom.
 * Callers set the range, unit and title, then push samples through SetLastData, which appends to
 * the shared data list and forces a repaint. Each paint first lays out the title, label, graph and
 * watermark rectangles from the current size and font, then draws labels, grid and watermark, and
 * finally the bars clipped to the graph area. Each sample becomes one pixel column, newest at the
 * right edge, and samples that no longer fit are trimmed from the front of the list after drawing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

/*
 * Note:
 * A Push Draw 2D Graph shows dynamic 2D magnitude graph.
 * 
 * It shows 2 axis graph but data only applies to the Y axis. 
 * The Y axis is marked with maximum and minimum label display. New data will be displayed at the right side of the graph, 
 * and the outdated data will be pushed out from the left side of the graph.
 * 
 * This Component displays 2D graph magnitude in specified range.
 * */

namespace C2DPushDraw
{
    public class C2DPushDraw : UserControl
    {
        #region Private Members
        private IContainer components = null;

        /// <summary>
        /// Range ends used both as label text and as the clamp and scale bounds in ScaleAndConvert;
        /// SetRange keeps max at or above min.
        /// </summary>
        private float m_RSMaxLabel = 100;                                                     //维表
        private float m_RSMidLabel = 50;                                                      //维表
        private float m_RSMinLabel = 0;                                                       //维表

        /// <summary>
        /// Latest pushed sample, shown unclamped in the bottom title even when the bar itself is
        /// clamped to the range.
        /// </summary>
        private float m_CurrentMagnitude;                                                     //当前数据

        private Rectangle m_RSLabelArea;                                                      //右边标签区域
        private Rectangle m_BSTitleArea;                                                      //底部标题区域
        private Rectangle m_GraphMainArea;                                                    //图表区域
        private Rectangle m_waterMarkRect;                                                    //水印区域

        /// <summary>
        /// Width is the widest range label plus padding; its height is used to place the min and
        /// mid labels in DrawLabel.
        /// </summary>
        private Size m_RSSignalLabelSize;                                                     //右边标签尺寸
    
        private Point m_rsPadding;                                                            //右边标签偏移
        private Point m_bsPadding;                                                            //底部标题偏移

        /// <summary>
        /// Its m_DataList holds samples oldest first; DrawLines reads it back to front and trims it
        /// to the graph width.
        /// </summary>
        private Line m_Magnitude;  

        private string m_BSTitleName = "PushDrawTitle: ";                                     //底部标题
        private string m_DataUnit = "%";

        private Color m_GraphColor;
        /// <summary>
        /// Alpha actually used for bars; DrawLines applies it over GraphDataColor, replacing
        /// whatever alpha that color carries.
        /// </summary>
        private int m_GraphColorAlpha;                                                        //图表颜色 

        private bool m_bShowLabel = true;                                                     //是否显示标签 
        private bool m_bShowWaterMark = true;                                                 //是否显示水印
        private Icon m_waterMark;                                                             //水印
        #endregion

        #region Message Handlers
        /// <summary>
        /// The dispose method.
        /// </summary>
        /// <param name="disposing">Do disposing?</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // C2DPushDraw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "C2DPushDraw";
            this.Size = new System.Drawing.Size(190, 70);
            this.ResumeLayout(false);
        }

        #endregion
        #region Public APIs

        #region Dynamic Attributes

        [Localizable(true)]
        [Category("Custom Control")]
        [Description("Component properties to get or set graph water mark icon.")]
        [AmbientValue("")]
        public Icon WaterMark
        {
            get
            {
                return m_waterMark;
            }
            set
            {
                m_waterMark = value;
                
            }
        }

        [Description("Component properties to get or set graph label displaying.")]
        [Category("Custom Control")]
        public bool ShowLabel
        {
            get
            {
                return m_bShowLabel;
            }
            set
            {
                m_bShowLabel = value;
            }
        }

        [Category("Custom Control")]
        [Description("Component properties to get or set graph data color.")]
        public Color GraphDataColor
        {
            get
            {
                return m_GraphColor;
            }
            set
            {
                m_GraphColor = value;
            }
        }

        [DefaultValue(1)]
        [Description("Component properties to get or set graph data color alpha/opacity value.")]
        [Category("Custom Control")]                
        [TypeConverter(typeof(OpacityConverter))]
        public double GraphColorOpacity
        {
            get
            {
                return (m_GraphColorAlpha / 255.0);
            }
            set
            {
                // Clamps to 0..1 and truncates, so 0.5 stores 127 and reads back as about 0.498.
                value = Math.Min(value, 1);
                value = Math.Max(value, 0);
                m_GraphColorAlpha = (int)(value * 255.0);
            }
        }
        public void SetGraphColorAlpha(int alpha)
        {
            alpha = Math.Min(alpha, 255);
            alpha = Math.Max(alpha, 0);
            m_GraphColorAlpha = alpha;
        }
          
        #endregion
        /// <summary>
        /// Set the displayed value range.
        /// </summary>
        /// <param name="pt">Range.</param>
     
        public void SetRange(PointF pt)
        {
            // Either order of X and Y is accepted: (100, 20) gives max 100, min 20 and mid 60.
            m_RSMaxLabel = Math.Max(pt.X, pt.Y);
            m_RSMinLabel = Math.Min(pt.X, pt.Y);
            m_RSMidLabel = (pt.X + pt.Y) / 2;

        }

        /// <summary>
        /// Set the data unit.
        /// </summary>
        /// <param name="str">Data unit.</param>

        public void SetUnit(string str)
        {
            m_DataUnit = str;
        }
        /// <summary>
        /// Set the title.
        /// </summary>
        /// <param name="str">Title.</param>

        public void SetTitle(string str)
        {
            m_BSTitleName = str + ": ";
        }
        /// <summary>
        /// Set the value into the line list.
        /// </summary>
        /// <param name="newData">New data.</param>

        public void SetLastData(float newData)
        {
            m_CurrentMagnitude = newData;
            // Out-of-range values are kept as given; clamping happens only when the bar is scaled.
            m_Magnitude.m_DataList.Add(newData);
            // Refresh repaints right away, so each push redraws the whole control.
            Refresh();
        }
        #endregion

        #region Custom Methods
        /// <summary>
        /// The method to init.
        /// </summary>
        /// 
        public C2DPushDraw()
        {
            InitializeComponent();
            // Init must run after InitializeComponent so its font and defaults are the ones in
            // effect.
            Init();
        }
        void Test()
        {
            for (int j = 0; j < 2; j++)
            {
                int value = 10;
                for (int i = 10; i < 90; i++)
                {
                    SetLastData(value);
                    value++;
                }
            }
        }
        protected void Init()
        {
            Font = new Font("Arial", 8, FontStyle.Bold);    //基本文字全部设为"Arial"样式
            m_GraphColorAlpha = 180;
            // Sets the starting color and alpha together; later alpha changes affect only
            // m_GraphColorAlpha, not this color.
            m_GraphColor = Color.FromArgb(m_GraphColorAlpha, Color.Blue);
            m_rsPadding = new Point(2, 0);
            m_bsPadding = new Point(1, 1);
            m_Magnitude = new Line();
            // PreDrawing and DrawWaterMark read this icon's size and image on each paint.
            m_waterMark = Resource1.WATERMARK;

        }

        /// <summary>
        /// 重写Onpain 方法
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics gdi = e.Graphics;
            
            SmoothingMode sm = gdi.SmoothingMode;                                 //保存原有平滑模式
            gdi.CompositingMode = CompositingMode.SourceOver;                     //使图绘图后总覆盖背景图

            // Layout must come first because every later drawing step reads the rectangles it
            // computes from the current size and font.
            PreDrawing(ref gdi);                                                  //预处理
            if (ShowLabel) { DrawLabel(ref gdi); }                                //渲染标签
            DrawGrid(ref gdi);                                                    //渲染栅格
            if (m_bShowWaterMark) { DrawWaterMark(ref gdi); }                     //渲染水印
            // Clipping keeps bars inside the graph rectangle so they cannot spill over the labels
            // or title, and it is reset afterwards for any later painting.
            gdi.SetClip(m_GraphMainArea);                                         //剪切图表区域
            DrawLines(ref gdi);                                                   //渲染图表
            gdi.ResetClip();                                                      //恢复剪切区域
            gdi.SmoothingMode = sm;
        }
        
        protected override void OnSizeChanged(EventArgs e )
        {   //限制控件可最小化大小
            // Setting Width or Height here raises another size change, which passes these checks
            // and reaches the base handler; 120 by 50 keeps room for labels and title.
            if (!(this.Width >= 120)) this.Width = 120;
            if (!(this.Height >= 50)) this.Height = 50;
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 初始化各个区域
        /// </summary>
        /// <param name="gdi"></param>
        protected void PreDrawing(ref Graphics gdi)
        {
            
            // Only the title and unit are measured, not the live value, so this size sets the
            // title band height rather than its full text width.
            Size BSTitleSize = Size.Ceiling(gdi.MeasureString(m_BSTitleName+m_DataUnit, Font));   //底部标题尺寸

            Size RSMaxLabelSize = Size.Ceiling(gdi.MeasureString(m_RSMaxLabel.ToString() + m_DataUnit, Font));   //max 标签尺寸
            Size RSMidLabelSize = Size.Ceiling(gdi.MeasureString(m_RSMidLabel.ToString() + m_DataUnit, Font));   //mid 标签尺寸
            Size RSMinLabelSize = Size.Ceiling(gdi.MeasureString(m_RSMinLabel.ToString() + m_DataUnit, Font));   //min 标签尺寸
           
            // Label column width is the widest of the three labels plus the 2 pixel right padding,
            // e.g. widths 30, 24 and 18 give 32.
            int WIDTH_RSL = Math.Max( RSMaxLabelSize.Width, Math.Max(RSMidLabelSize.Width, RSMinLabelSize.Width))
                              + m_rsPadding.X;                                                                  //设置边标签尺寸
            int HEIGHT_RGM = Height - BSTitleSize.Height;                                                             //设置图表主区域尺寸

            m_RSSignalLabelSize = new Size(WIDTH_RSL, RSMaxLabelSize.Height);

            m_RSLabelArea = new Rectangle(Width - WIDTH_RSL, 0, WIDTH_RSL, HEIGHT_RGM);
            m_BSTitleArea = new Rectangle(0, Height - BSTitleSize.Height, Width, BSTitleSize.Height);
            // The graph takes everything left of the label column and above the title band, with
            // its origin at the control's top left.
            m_GraphMainArea = new Rectangle(0, 0, Width - WIDTH_RSL, Height - BSTitleSize.Height);

            int X, Y, W, H;
            //    X轴上水印处理
             if (!(m_GraphMainArea.Width <= m_waterMark.Width))
             {
                 X =(int)((m_GraphMainArea.Width - m_waterMark.Width) / 2.0);
                 W = m_waterMark.Width;
             }
             else
             {
                 X = m_GraphMainArea.X;
                 W = m_GraphMainArea.Width;
             }
             //    Y轴上水印处理
             if (!(m_GraphMainArea.Height <= m_waterMark.Height))
             {                
                 Y =(int)((m_GraphMainArea.Height - m_waterMark.Height) / 2.0);
                 H = m_waterMark.Height;
             }
             else
             {
                 Y = m_GraphMainArea.Y;
                 H = m_GraphMainArea.Height;
             }
             // Coordinates are control coordinates, which match graph-area coordinates because the
             // graph starts at 0,0.
             m_waterMarkRect = new Rectangle(X, Y, W, H);
        }

        /// <summary>
        /// 渲染标签
        /// </summary>
        /// <param name="gdi"></param>
        protected void DrawLabel(ref Graphics gdi)
        {
            SolidBrush sb = new SolidBrush(ForeColor);

            //渲染最后一次数据
            gdi.DrawString(m_BSTitleName+m_CurrentMagnitude.ToString()+m_DataUnit, Font, sb,
                           (float)m_BSTitleArea.X + (float)m_bsPadding.X,                        
                           (float)m_BSTitleArea.Y + (float)m_bsPadding.Y);
            //渲染最大值
            gdi.DrawString(m_RSMaxLabel + m_DataUnit, Font, sb, 
                           (float)m_RSLabelArea.X + (float)m_rsPadding.X, 
                           (float)m_RSLabelArea.Y);
            //渲染最小值
            gdi.DrawString(m_RSMinLabel + m_DataUnit, Font, sb,
                           (float)m_RSLabelArea.X + (float)m_rsPadding.X,
                           (float)(m_RSLabelArea.Height - m_RSSignalLabelSize.Height));
            //渲染中间值
            gdi.DrawString(m_RSMidLabel + m_DataUnit, Font, sb,
                           (float)m_RSLabelArea.X + (float)m_rsPadding.X,
                           (float)(m_RSLabelArea.Height - m_RSSignalLabelSize.Height) / 2);

            sb.Dispose();
        }

        /// <summary>
        /// 渲染栅格
        /// </summary>
        /// <param name="gdi"></param>
        protected void DrawGrid(ref Graphics gdi)
        {
            // Grid uses ForeColor, the same as the labels, and the pen is disposed at the end.
            Pen pen = new Pen(ForeColor, 1f);

            gdi.DrawLine(pen, m_GraphMainArea.Right, m_GraphMainArea.Top, m_GraphMainArea.Right, m_GraphMainArea.Bottom);
            gdi.DrawLine(pen, m_GraphMainArea.Left, m_GraphMainArea.Bottom, m_GraphMainArea.Right, m_GraphMainArea.Bottom);
            // Bottom/2 is the vertical middle because the graph's Top is 0, lining up with the mid
            // range value.
            gdi.DrawLine(pen, m_GraphMainArea.Left, m_GraphMainArea.Bottom/2, m_GraphMainArea.Right, m_GraphMainArea.Bottom/2);
            pen.Dispose();

        }
        
        /// <summary>
        /// 渲染图表数据
        /// </summary>
        /// <param name="gdi"></param>
        protected void DrawLines(ref Graphics gdi)
        {
            //构建位图图表
            Bitmap gmBMP = new Bitmap(m_GraphMainArea.Width, m_GraphMainArea.Height);
            // Bars are drawn into an offscreen bitmap the size of the graph area, then copied in
            // one DrawImage call.
            Graphics gmGDI = Graphics.FromImage(gmBMP);
            // FromArgb with a base color keeps its RGB and substitutes m_GraphColorAlpha.
            Pen pen = new Pen(Color.FromArgb(m_GraphColorAlpha, m_GraphColor),1f);
            //使当前游标显示位置前移一格
            int x = m_GraphMainArea.Width - 1;

            //从后往前
            for (int i = m_Magnitude.m_DataList.Count-1; i >=0 ; i--)
            {
                //绘图结束
                if (x < 0) break;
                //绘制游标当前值
                Point p1 = new Point(x, m_GraphMainArea.Height - ScaleAndConvert(m_Magnitude.m_DataList[i],
                                                                                        m_GraphMainArea.Height));
                // Each sample is a vertical line from the bottom edge up to its scaled height in
                // its own column.
                Point p2 = new Point(x, m_GraphMainArea.Height);
                gmGDI.DrawLine(pen, p2, p1);
                //当前x坐标前移一格
                x--;     
            }
            //对早已出图表的数据进行维护
            while (m_Magnitude.m_DataList.Count > m_GraphMainArea.Width)
            {
                // Trimming runs after drawing, so the list may briefly hold more samples than the
                // width; after a shrink the oldest samples are dropped on the next paint.
                m_Magnitude.m_DataList.RemoveAt(0);
            }

            // The bitmap and target rectangle share one size, so the image is copied one to one
            // without scaling.
            gdi.DrawImage(gmBMP, m_GraphMainArea);

            pen.Dispose();
            gmGDI.Dispose();
            gmBMP.Dispose();
        }
        
        /// <summary>
        /// 渲染水印
        /// </summary>
        /// <param name="gdi"></param>
        private void DrawWaterMark(ref Graphics gdi)
        {
            // The icon is converted on each paint and the temporary bitmap is disposed straight
            // after drawing.
            using (Bitmap bmp = m_waterMark.ToBitmap())
            {
                gdi.DrawImage(bmp, m_waterMarkRect);
            }
        }

        /// <summary>
        /// 按照当前数值和图表主区域高度的比例投影数值
        /// </summary>
        /// <param name="magnitude">原始数值</param>
        /// <param name="scaleAs"></param>
        /// <returns></returns>
        private int ScaleAndConvert(float magnitude, int scaleAs)
        {
            // Clamps into the range first, so values past the ends draw as an empty bar or a
            // full-height bar.
            float m = Math.Min(Math.Max(magnitude, m_RSMinLabel),m_RSMaxLabel);

            // Linear mapping of min..max onto 0..scaleAs: range 20..100 and height 40 turn 60 into
            // (40/80)*40 = 20.
            m = ((m - m_RSMinLabel) / (m_RSMaxLabel - m_RSMinLabel)) * scaleAs;
            // The cast truncates toward zero, so fractional heights round down to whole pixels.
            return (int)m;
        }
        #endregion
    }
}
