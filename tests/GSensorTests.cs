/*
 * Checks the G-sensor arithmetic and, with the scene-recording DirectX classes, the 3D view that
 * DirectXinit sets up.
 */
using System.Windows.Forms;
using DxVBLib;
using GManager;
using SyriLix;
using Xunit;

namespace Tests
{
    public class GSensorTests
    {
        [Fact]
        public void GValuesAreTheRootOfTheScaledAxesAndTrackTheirMaximumAndMinimum()
        {
            // Axis readings count from 128: X at 228 alone gives 30, and X and Y both at 228 give
            // 42, about 30 times the square root of 2.
            GSensorInfo g = new GSensorInfo { Now_X_Value = 228, Now_Y_Value = 128, Now_Z_Value = 128 };
            Assert.Equal(30, g.Now_G_Value());
            g.Now_Y_Value = 228;
            Assert.Equal(42, g.Now_G_Value());
            g.Now_X_Value = 178;
            g.Now_Y_Value = 128;
            // An X offset of 50 is 1 g, and the first such reading sets both the maximum and the
            // minimum.
            Assert.Equal(1.0f, g.Get_fValue_Now_G(), 4);
            Assert.Equal(1.0f, g.Get_fMax_G(), 4);
            Assert.Equal(1.0f, g.Get_fMin_G(), 4);
            g.Now_X_Value = 128;
            g.Get_fValue_Now_G();
            Assert.Equal(1.0f, g.Get_fMax_G(), 4);
            // 3, 4 and 0 give 5, the root of 9 plus 16.
            Assert.Equal(5, g.G_Value(3, 4, 0));
        }

        [Fact]
        public void DirectXinitBuildsTheSceneItDescribes()
        {
            GSensor3DShow show = new GSensor3DShow { dx = new DirectX7() };
            PictureBox box = new PictureBox { Size = new System.Drawing.Size(200, 150) };
            show.DirectXinit(box);
            Assert.True(show.finit);
            Assert.Same(show.SceneFrame, show.Frame.Parent);
            Assert.Equal(new float[] { 0, 0, 500 }, show.CameraFrame.Position);
            Assert.Same(show.Frame, show.CameraFrame.LookAtTarget);
            Assert.Equal(new[] { show.light1 }, show.lightFrame.Lights);
            Assert.Equal(CONST_D3DRMLIGHTTYPE.D3DRMLIGHT_DIRECTIONAL, show.light1.Type);
            Assert.EndsWith("B300.x", ((Direct3DRMMeshBuilder3)show.Frame.Visuals[0]).FileName);
            Assert.Equal(new float[] { -1, 0, 0 }, show.Frame.RotationAxis);
            Assert.Equal(0.05f, show.Frame.RotationTheta);
            Assert.Equal(2000f, show.rmViewport.Back);
            // The viewport takes the picture box's 200-pixel width.
            Assert.Equal(200, show.rmViewport.Width);
        }
    }
}
