/*
 * Runs two visual effect components through the engine clock and checks their light or texture
 * values. FlashLight is checked for its fade and for being reset when the object is enabled again.
 * vAnimateUV is checked for scrolling every texture offset it lists.
 */
using AirStrikeKit;
using Invector;
using UnityEngine;
using Xunit;

public class EffectsTests : Scene
{
    [Fact]
    public void AFlashLightFadesFromItsFirstIntensityAndIsRestoredOnReEnable()
    {
        GameObject flash = new GameObject("Flash");
        // The object starts inactive so the intensity of 4 is set before the component is first
        // enabled. Disabling and enabling it again brings the light back to 4.
        flash.SetActive(false);
        flash.AddComponent<FlashLight>();
        Light light = flash.GetComponent<Light>();
        light.intensity = 4;
        flash.SetActive(true);
        Engine.Run(1);
        // One second of running halves the light from 4 to 2, checked to three decimals.
        Assert.Equal(2, light.intensity, 3);
        flash.SetActive(false);
        flash.SetActive(true);
        Assert.Equal(4, light.intensity);
    }

    [Fact]
    public void AnimateUVScrollsEveryListedTextureOffset()
    {
        GameObject water = new GameObject("Water");
        Renderer renderer = water.AddComponent<Renderer>();
        vAnimateUV animate = water.AddComponent<vAnimateUV>();
        animate._renderer = renderer;
        animate.speed = new Vector2(0.5f, 0.25f);
        animate.textureParameters = new[] { "_MainTex", "_BumpMap" };
        // Two seconds at speed (0.5, 0.25) give offsets of 2 × 0.5 = 1 and 2 × 0.25 = 0.5 on each
        // listed texture.
        Engine.Run(2);
        foreach (string texture in animate.textureParameters)
        {
            Assert.Equal(1, renderer.material.GetTextureOffset(texture).x, 3);
            Assert.Equal(0.5f, renderer.material.GetTextureOffset(texture).y, 3);
        }
    }
}
