/*
 * Scrolls textures by adding speed times frame time to a stored offset each frame. It then applies
 * that offset to every texture property named in textureParameters.
 */
using UnityEngine;
using System;

namespace Invector
{
    public class vAnimateUV : MonoBehaviour
    {

        public Vector2 speed;
        public Renderer _renderer;
        public string[] textureParameters = new string[] { "_MainTex" };

        Vector2 offSet;

        // Update is called once per frame
        void Update()
        {
            offSet.x += speed.x * Time.deltaTime;
            offSet.y += speed.y * Time.deltaTime;
            for (int i = 0; i < textureParameters.Length; i++)
            {
                _renderer.material.SetTextureOffset(textureParameters[i], offSet);
            }
        }
    }

    /// <summary>
    /// Holds a renderer with parallel arrays of original materials, fade materials and alpha
    /// values. It has no behavior of its own.
    /// </summary>
    [Serializable]
    public class FadeMaterials
    {
        public Renderer renderer;
        public Material[] originalMaterials;
        public Material[] fadeMaterials;
        public float[] originalAlpha;
    }
}
