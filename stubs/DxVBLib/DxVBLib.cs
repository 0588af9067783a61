// Stand-in for DirectX 7 for Visual Basic (DxVBLib), a renderer this machine does not have. It
// draws nothing: it builds the scene graph that the caller describes (frames, lights, visuals,
// positions, rotation, viewport) so that the scene can be read back.
using System.Collections.Generic;

namespace DxVBLib
{
    public enum CONST_D3DRMRENDERQUALITY { D3DRMRENDER_GOURAUD }
    public enum CONST_D3DRMLIGHTTYPE { D3DRMLIGHT_AMBIENT, D3DRMLIGHT_DIRECTIONAL }
    public enum CONST_D3DRMLOADFLAGS { D3DRMLOAD_FROMFILE }
    public enum CONST_D3DRMFRAMECONSTRAINT { D3DRMCONSTRAIN_Y }

    public class DirectX7
    {
        public DirectDraw7 DirectDrawCreate(string guid) { return new DirectDraw7(); }
        public Direct3DRM3 Direct3DRMCreate() { return new Direct3DRM3(); }
    }

    public class DirectDraw7
    {
        public DirectDrawClipper CreateClipper(int flags) { return new DirectDrawClipper(); }
    }

    public class DirectDrawClipper
    {
        public int HWnd;
        public void SetHWnd(int hWnd) { HWnd = hWnd; }
    }

    public class Direct3DRM3
    {
        public Direct3DRMDevice3 CreateDeviceFromClipper(DirectDrawClipper clipper, string guid, int width, int height)
        {
            return new Direct3DRMDevice3 { Clipper = clipper, Width = width, Height = height };
        }

        public Direct3DRMFrame3 CreateFrame(Direct3DRMFrame3 parent)
        {
            Direct3DRMFrame3 frame = new Direct3DRMFrame3 { Parent = parent };
            if (parent != null) parent.Children.Add(frame);
            return frame;
        }

        public Direct3DRMViewport2 CreateViewport(Direct3DRMDevice3 device, Direct3DRMFrame3 camera, int x, int y, int width, int height)
        {
            return new Direct3DRMViewport2 { Device = device, Camera = camera, Width = width, Height = height };
        }

        public Direct3DRMLight CreateLightRGB(CONST_D3DRMLIGHTTYPE type, float r, float g, float b)
        {
            // The r, g and b values are dropped here, unlike DirectX, where the light is created
            // with that colour.
            return new Direct3DRMLight { Type = type };
        }

        public Direct3DRMMeshBuilder3 CreateMeshBuilder() { return new Direct3DRMMeshBuilder3(); }
    }

    public class Direct3DRMDevice3
    {
        public DirectDrawClipper Clipper;
        public int Width, Height;
        public CONST_D3DRMRENDERQUALITY Quality;
        public void SetQuality(CONST_D3DRMRENDERQUALITY quality) { Quality = quality; }
    }

    public class Direct3DRMVisual { }

    public class Direct3DRMMeshBuilder3 : Direct3DRMVisual
    {
        public string FileName;
        public void LoadFromFile(string fileName, object id, CONST_D3DRMLOADFLAGS flags, object callback, object arg)
        {
            // Only the name is kept; DirectX loads the mesh from that file.
            FileName = fileName;
        }
    }

    public class Direct3DRMLight
    {
        public CONST_D3DRMLIGHTTYPE Type;
    }

    public class Direct3DRMFrame3
    {
        public Direct3DRMFrame3 Parent;
        public List<Direct3DRMFrame3> Children = new List<Direct3DRMFrame3>();
        public List<Direct3DRMLight> Lights = new List<Direct3DRMLight>();
        public List<Direct3DRMVisual> Visuals = new List<Direct3DRMVisual>();
        public float[] Position = new float[3];
        public float[] RotationAxis = new float[3];
        public float RotationTheta;
        public Direct3DRMFrame3 LookAtTarget;

        /// <summary>
        /// Empty here, so no colour is kept; in DirectX this sets the scene's background colour.
        /// </summary>
        public void SetSceneBackgroundRGB(float r, float g, float b) { }
        /// <summary>
        /// The reference frame is ignored here; DirectX places the frame relative to it.
        /// </summary>
        public void SetPosition(Direct3DRMFrame3 reference, float x, float y, float z) { Position = new[] { x, y, z }; }
        public void AddLight(Direct3DRMLight light) { Lights.Add(light); }
        public void AddVisual(Direct3DRMVisual visual) { Visuals.Add(visual); }
        public void LookAt(Direct3DRMFrame3 target, Direct3DRMFrame3 reference, CONST_D3DRMFRAMECONSTRAINT constraint) { LookAtTarget = target; }

        public void SetRotation(Direct3DRMFrame3 reference, float x, float y, float z, float theta)
        {
            RotationAxis = new[] { x, y, z };
            RotationTheta = theta;
        }
    }

    public class Direct3DRMViewport2
    {
        public Direct3DRMDevice3 Device;
        public Direct3DRMFrame3 Camera;
        public int Width, Height;
        public float Back;
        public void SetBack(float back) { Back = back; }
    }
}
