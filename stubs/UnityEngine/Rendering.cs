// Stand-in for the Unity engine: renderers, materials, lights, meshes and animation are recorded, not drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] sharedMaterials = new Material[0];

        /// <summary>
        /// Unity's material getter copies the first shared material into a new instance for this
        /// renderer. This stub instead returns the shared one itself and creates one only when none
        /// is set.
        /// </summary>
        public Material material
        {
            get { if (sharedMaterials.Length == 0) sharedMaterials = new[] { new Material() }; return sharedMaterials[0]; }
            set { sharedMaterials = new[] { value }; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class Light : Behaviour
    {
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Mesh : Object
    {
        readonly List<int[]> triangles = new List<int[]> { new int[0] };
        public Vector3[] vertices = new Vector3[0];

        public int subMeshCount
        {
            get { return triangles.Count; }
            set { while (triangles.Count < value) triangles.Add(new int[0]); triangles.RemoveRange(value, triangles.Count - value); }
        }
        public int[] GetTriangles(int submesh) { return triangles[submesh]; }
        public void SetTriangles(int[] indices, int submesh) { triangles[submesh] = indices; }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
        public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
    }

    public class AnimationClip : Object { }

    public class AnimationState
    {
        public float speed = 1f;
        public float time;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;
        public AnimationClip clip;

        public AnimationState this[string name]
        {
            get { if (!states.ContainsKey(name)) states[name] = new AnimationState(); return states[name]; }
        }
        public void CrossFade(string animation) { playing = animation; }
        public bool IsPlaying(string name) { return playing == name; }
    }

    public class Animator : Behaviour { }
}
