// Stand-in for Unity's renderers, cameras, render pipelines and HDRP volumes (not the engine): values are kept, nothing is drawn; a camera projects points and rays with a plain perspective.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] mats = new Material[0];

        public bool enabled { get; set; } = true;

        /// <summary>The first material (Unity gives the renderer its own copy; the stand-in keeps one object).</summary>
        public Material material
        {
            get => mats.Length > 0 ? mats[0] : null;
            set
            {
                var m = mats.Length == 0 ? new Material[1] : (Material[])mats.Clone();   // a new array: a copy made by Instantiate keeps its own
                m[0] = value;
                mats = m;
            }
        }

        public Material sharedMaterial { get => material; set => material = value; }

        public Material[] materials
        {
            get => (Material[])mats.Clone();
            set => mats = value != null ? (Material[])value.Clone() : new Material[0];
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[0];

        public int positionCount
        {
            get => points.Length;
            set => Array.Resize(ref points, Math.Max(0, value));
        }

        public void SetPosition(int index, Vector3 position)
        {
            var p = (Vector3[])points.Clone();   // a new array: a copy made by Instantiate keeps its own
            p[index] = position;
            points = p;
        }
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }

    /// <summary>A perspective camera (Screen size, fieldOfView) that nothing is rendered through.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;

        /// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (var c in Object.FindObjectsOfType<Camera>())
                    if (c.isActiveAndEnabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        float Aspect => Screen.height > 0 ? (float)Screen.width / Screen.height : 16f / 9f;
        float TanHalf => (float)Math.Tan(fieldOfView * 0.5 * Math.PI / 180.0);

        public Ray ScreenPointToRay(Vector3 pos)
        {
            float nx = Screen.width > 0 ? pos.x / Screen.width * 2f - 1f : 0f;
            float ny = Screen.height > 0 ? pos.y / Screen.height * 2f - 1f : 0f;
            var local = new Vector3(nx * TanHalf * Aspect, ny * TanHalf, 1f);
            return new Ray(transform.position, transform.rotation * local);
        }

        /// <summary>The point at the screen position, pos.z units in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 pos)
        {
            float nx = Screen.width > 0 ? pos.x / Screen.width * 2f - 1f : 0f;
            float ny = Screen.height > 0 ? pos.y / Screen.height * 2f - 1f : 0f;
            var local = new Vector3(nx * TanHalf * Aspect * pos.z, ny * TanHalf * pos.z, pos.z);
            return transform.position + transform.rotation * local;
        }

        /// <summary>x and y from 0 to 1 across the view, z the distance in front of the camera.</summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            if (Math.Abs(local.z) < 1e-6f) return new Vector3(0.5f, 0.5f, local.z);
            float x = local.x / (local.z * TanHalf * Aspect);
            float y = local.y / (local.z * TanHalf);
            return new Vector3(x * 0.5f + 0.5f, y * 0.5f + 0.5f, local.z);
        }
    }
}

namespace UnityEngine.Rendering
{
    public class RenderPipelineAsset : ScriptableObject
    {
    }

    public static class GraphicsSettings
    {
        /// <summary>Null means the built-in pipeline.</summary>
        public static RenderPipelineAsset renderPipelineAsset { get; set; }
        public static RenderPipelineAsset currentRenderPipeline => renderPipelineAsset;
    }

    /// <summary>A value of a volume override, with its override flag.</summary>
    public class VolumeParameter<T>
    {
        T v;
        public VolumeParameter() { }
        public VolumeParameter(T value, bool overrideState = false) { v = value; this.overrideState = overrideState; }
        public bool overrideState { get; set; }
        public virtual T value { get => v; set => v = value; }
        public static implicit operator T(VolumeParameter<T> p) => p.v;
    }

    public class FloatParameter : VolumeParameter<float>
    {
        public FloatParameter(float value, bool overrideState = false) : base(value, overrideState) { }
    }

    public class MinFloatParameter : FloatParameter
    {
        public MinFloatParameter(float value, float min, bool overrideState = false) : base(value, overrideState) { }
    }

    public class ClampedFloatParameter : FloatParameter
    {
        public ClampedFloatParameter(float value, float min, float max, bool overrideState = false) : base(value, overrideState) { }
    }

    public abstract class VolumeComponent : ScriptableObject
    {
        public bool active { get; set; } = true;
    }

    public class VolumeProfile : ScriptableObject
    {
        public List<VolumeComponent> components = new List<VolumeComponent>();

        public bool TryGet<T>(out T component) where T : VolumeComponent
        {
            foreach (var c in components)
                if (c is T t) { component = t; return true; }
            component = null;
            return false;
        }

        public T Add<T>(bool overrides = false) where T : VolumeComponent
        {
            var c = ScriptableObject.CreateInstance<T>();
            components.Add(c);
            return c;
        }
    }

    public class Volume : Behaviour
    {
        VolumeProfile own;

        /// <summary>The volume's profile (an empty one until one is set).</summary>
        public VolumeProfile profile
        {
            get => own ?? (own = ScriptableObject.CreateInstance<VolumeProfile>());
            set => own = value;
        }
    }
}

namespace UnityEngine.Rendering.HighDefinition
{
    public enum DepthOfFieldMode { Off = 0, UsePhysicalCamera = 1, Manual = 2 }

    public sealed class DepthOfFieldModeParameter : VolumeParameter<DepthOfFieldMode>
    {
        public DepthOfFieldModeParameter(DepthOfFieldMode value, bool overrideState = false) : base(value, overrideState) { }
    }

    public sealed class DepthOfField : VolumeComponent
    {
        public DepthOfFieldModeParameter focusMode = new DepthOfFieldModeParameter(DepthOfFieldMode.Off);
        public MinFloatParameter focusDistance = new MinFloatParameter(10f, 0.1f);
        public MinFloatParameter nearFocusStart = new MinFloatParameter(0f, 0f);
        public MinFloatParameter nearFocusEnd = new MinFloatParameter(4f, 0f);
        public MinFloatParameter farFocusStart = new MinFloatParameter(10f, 0f);
        public MinFloatParameter farFocusEnd = new MinFloatParameter(20f, 0f);
    }

    public sealed class Bloom : VolumeComponent
    {
        public ClampedFloatParameter intensity = new ClampedFloatParameter(0f, 0f, 1f);
    }
}
