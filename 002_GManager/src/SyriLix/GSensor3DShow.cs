using System.Windows.Forms;
using DxVBLib;

namespace SyriLix
{
    /// <summary>
    /// 提供加速度感測器 3D 模型顯示的類別，透過 Direct3D Retained Mode (Direct3DRM 3.0) 來渲染模型。
    /// </summary>
    public class GSensor3DShow
    {
        /// <summary>
        /// 3D 場景的根框架 (Frame)。
        /// </summary>
        public Direct3DRMFrame3 SceneFrame;

        /// <summary>
        /// 攝影機所在的 Frame。
        /// </summary>
        public Direct3DRMFrame3 CameraFrame;

        /// <summary>
        /// 放置光源的 Frame，可用於移動或設置光源位置。
        /// </summary>
        public Direct3DRMFrame3 lightFrame;

        /// <summary>
        /// 主要模型框架 (Frame)，用於放置 3D 模型。
        /// </summary>
        public Direct3DRMFrame3 Frame;

        /// <summary>
        /// 第一個光源 (Direct3DRMLight)。
        /// </summary>
        public Direct3DRMLight light1;

        /// <summary>
        /// 第二個光源 (Direct3DRMLight)。
        /// </summary>
        public Direct3DRMLight light2;

        /// <summary>
        /// 執行狀態旗標。
        /// </summary>
        public bool Running;

        /// <summary>
        /// 是否完成 DirectX 初始化的內部狀態標誌。
        /// </summary>
        public bool finit;

        /// <summary>
        /// DirectX7 物件，用於創建 DirectDraw。
        /// </summary>
        public DirectX7 dx;

        /// <summary>
        /// DirectDraw7 物件，負責顯示表面與剪裁等操作。
        /// </summary>
        public DirectDraw7 dd;

        /// <summary>
        /// DirectDraw 所使用之剪裁器 (Clipper)。
        /// </summary>
        public DirectDrawClipper ddClipper;

        /// <summary>
        /// Direct3DRM3 物件，用於 3D 渲染、建立場景及管理模型等功能。
        /// </summary>
        public Direct3DRM3 rm;

        /// <summary>
        /// Direct3DRM Device，負責將場景轉換至實際裝置渲染。
        /// </summary>
        public Direct3DRMDevice3 rmDevice;

        /// <summary>
        /// Direct3DRM 的視口 (Viewport)。
        /// </summary>
        public Direct3DRMViewport2 rmViewport;

        public int FXPos;

        public int DXPos;

        public int MXPos;

        public int FYPos;

        public int DYPos;

        public int MYPos;

        /// <summary>
        /// 初始化 DirectX7 與 Direct3DRM，並於指定的 PictureBox 顯示 3D 場景。
        /// </summary>
        /// <param name="PB1">要顯示 3D 模型畫面的 PictureBox 控制項。</param>
        public void DirectXinit(PictureBox PB1)
        {
            // 初始化 DirectDraw
            dd = dx.DirectDrawCreate("");
            // The clipper has to be bound to the PictureBox handle before the device is created
            // from it, so that rendering stays inside that control.
            ddClipper = dd.CreateClipper(0);

            // 將剪裁器設定到 PB1 的成員控制碼
            ddClipper.SetHWnd(PB1.Handle.ToInt32());

            // 初始化 3D Retained Mode 物件
            rm = dx.Direct3DRMCreate();

            // 使用 CreateDeviceFromClipper 函式來創立裝置
            int clientWidth = PB1.ClientRectangle.Width;
            // The device and the viewport are both sized from the client area at this moment.
            // Later resizes of the PictureBox are not followed.
            int clientHeight = PB1.ClientRectangle.Height;
            rmDevice = rm.CreateDeviceFromClipper(
                ddClipper,
                "IID_IDirect3DHALDevice",
                clientWidth,
                clientHeight
            );

            // 設定渲染品質
            rmDevice.SetQuality(
                CONST_D3DRMRENDERQUALITY.D3DRMRENDER_GOURAUD
            );

            // 創立場景 (SceneFrame)
            SceneFrame = rm.CreateFrame(null);

            // 設定場景背景色為純黑
            SceneFrame.SetSceneBackgroundRGB(0, 0, 0);

            // 創立攝影機 (CameraFrame)，並指定其父方場景框架
            CameraFrame = rm.CreateFrame(SceneFrame);

            // 創立光源框架
            lightFrame = rm.CreateFrame(SceneFrame);

            // 創立視口並設定攝影機位置
            rmViewport = rm.CreateViewport(rmDevice, CameraFrame, 0, 0, clientWidth, clientHeight);
            // The camera sits 500 units from the scene origin. It lies well within the back
            // clipping distance of 2000 set below, so the model is not clipped.
            CameraFrame.SetPosition(SceneFrame, 0, 0, 500);

            // 創立光源
            //   light1: DIRECTIONAL (方向光)
            //   light2: AMBIENT (環境光)
            light1 = rm.CreateLightRGB(CONST_D3DRMLIGHTTYPE.D3DRMLIGHT_DIRECTIONAL, 1, 1, 1);
            // Only light1 is attached to a frame here. light2 is created but never added to
            // lightFrame in this method.
            light2 = rm.CreateLightRGB(CONST_D3DRMLIGHTTYPE.D3DRMLIGHT_AMBIENT, 1, 1, 1);

            // 將 light1 加到 lightFrame
            lightFrame.AddLight(light1);

            // 創立一個 Frame 作為主要 3D 模型的容器
            Frame = rm.CreateFrame(SceneFrame);

            // 創立 MeshBuilder，用於讀取與操作 3D 模型檔案
            Direct3DRMMeshBuilder3 mesh = rm.CreateMeshBuilder();

            // 透過 MeshBuilder 讀取模型檔 (.x 檔) 並加到 Frame
            string appPath = System.Windows.Forms.Application.StartupPath;
            // The model file is resolved against the executable's folder rather than the working
            // directory. Loading the file from there is the step that fills the mesh.
            mesh.LoadFromFile(
                appPath + "\\B300.x",
                null,
                CONST_D3DRMLOADFLAGS.D3DRMLOAD_FROMFILE,
                null,
                null
            );
            // LookAt needs the model frame to already exist, so the frame is populated before the
            // camera is aimed at it. The Y constraint keeps the camera's up axis fixed.
            Frame.AddVisual((Direct3DRMVisual)mesh);

            // 使攝影機朝 Frame 中心看過去
            CameraFrame.LookAt(Frame, null, CONST_D3DRMFRAMECONSTRAINT.D3DRMCONSTRAIN_Y);

            // 設定模型自轉 (沿 X 軸)
            Frame.SetRotation(null,
                              -1, 0, 0,
                              0.05f
            );

            // 命令視口顯示範圍最遠距離 2000
            rmViewport.SetBack(2000);

            // 標記初始化完成
            finit = true;
        }
    }
}
