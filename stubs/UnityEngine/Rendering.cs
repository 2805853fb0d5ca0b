// Stand-in for the Unity engine, which can't be had here: renderers, materials and textures keep
// what the scripts set on them; nothing is drawn. Not the engine itself.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Renderers and materials only keep what is set on them. Reading materials swaps in
    /// per-renderer copies once.
    /// </summary>
    public class Renderer : Component
    {
        public Material[] sharedMaterials = new Material[0];
        bool ownMaterials;

        /// <summary>The first read gives this renderer its own copies of its materials.</summary>
        public Material[] materials
        {
            get
            {
                if (!ownMaterials)
                    sharedMaterials = Array.ConvertAll(sharedMaterials, m => new Material(m));
                ownMaterials = true;
                return sharedMaterials;
            }
        }
    }

    public class Material : Object
    {
        Dictionary<string, Color> colors = new Dictionary<string, Color>();
        Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        /// <summary>
        /// Unity's Material has no constructor without a shader. This one makes an empty material.
        /// </summary>
        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            colors = new Dictionary<string, Color>(source.colors);
            textures = new Dictionary<string, Texture>(source.textures);
        }

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
        }

        public Color GetColor(string name)
        {
            return colors.GetValueOrDefault(name);
        }

        public void SetTexture(string name, Texture value)
        {
            textures[name] = value;
        }

        public Texture GetTexture(string name)
        {
            return textures.GetValueOrDefault(name);
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color gray
        {
            get { return new Color(0.5f, 0.5f, 0.5f, 1); }
        }

        public static Color black
        {
            get { return new Color(0, 0, 0, 1); }
        }
    }
}
