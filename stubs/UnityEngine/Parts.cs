// Stands in for Unity's engine: cameras, sound, particles, screen textures and colours. Nothing is
// drawn or played; each keeps the state the scripts set and read.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public class ParticleSystem : Component
    {
        public float emissionRate { get; set; }
        public bool enableEmission { get; set; } = true;
    }

    public class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset { get; set; }

        /// <summary>Whether a screen point falls inside the texture's pixel inset.</summary>
        public bool HitTest(Vector2 screenPosition) =>
            screenPosition.x >= pixelInset.x && screenPosition.x < pixelInset.x + pixelInset.width &&
            screenPosition.y >= pixelInset.y && screenPosition.y < pixelInset.y + pixelInset.height;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color blue => new Color(0, 0, 1);
        public static Color white => new Color(1, 1, 1);
        public static Color yellow => new Color(1, 0.92f, 0.016f);
    }
}
