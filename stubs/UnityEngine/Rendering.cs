// Stand-in for the Unity engine: cameras, renderers, materials, sprites, textures, the cursor,
// animation clips and audio. Nothing is drawn or played; each keeps the state that it is given.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main
        {
            // Unlike Unity, this does not require the Camera component itself to be enabled.
            get { return Engine.All().Where(o => o.activeInHierarchy && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // Adds the camera position only, unlike Unity, which projects through the camera, so
            // one screen pixel is one world unit here.
            return position + transform.position;
        }
    }

    public class Material
    {
        HashSet<string> keywords = new HashSet<string>();

        public void EnableKeyword(string keyword)
        {
            keywords.Add(keyword);
        }

        public void DisableKeyword(string keyword)
        {
            keywords.Remove(keyword);
        }

        public bool IsKeywordEnabled(string keyword)
        {
            return keywords.Contains(keyword);
        }

        internal Material Copy()
        {
            Material copy = new Material();
            copy.keywords.UnionWith(keywords);
            return copy;
        }
    }

    public class Renderer : Component
    {
        Material ownMaterial = new Material();

        public Material material
        {
            get { Check(); return ownMaterial; }
        }

        internal override Component Copy(GameObject newOwner)
        {
            Renderer copy = (Renderer)base.Copy(newOwner);
            copy.ownMaterial = ownMaterial.Copy();
            return copy;
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1, 1);
        public Sprite sprite;
    }

    public class Sprite : Object
    {
    }

    public class Texture2D : Object
    {
        public int width;
        public int height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public enum CursorMode
    {
        Auto,
        ForceSoftware
    }

    public static class Cursor
    {
        public static bool visible = true;
        internal static Texture2D texture;
        internal static Vector2 hotspot;

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
            // cursorMode is ignored here, unlike Unity.
            Cursor.texture = texture;
            Cursor.hotspot = hotspot;
        }
    }

    /// <summary>
    /// Plays its clip, a list of timed actions in time order, once on scaled time while enabled.
    /// </summary>
    public class Animator : Behaviour
    {
        public List<(float time, Action<GameObject> action)> clip = new List<(float, Action<GameObject>)>();
        float played;
        int next;

        void Update()
        {
            played += Time.deltaTime;
            while (next < clip.Count && clip[next].time <= played)
            {
                next++;
                clip[next - 1].action(gameObject);
            }
        }

        internal override Component Copy(GameObject newOwner)
        {
            Animator copy = (Animator)base.Copy(newOwner);
            copy.played = 0;
            copy.next = 0;
            return copy;
        }
    }

    public class AudioSource : Behaviour
    {
    }
}
