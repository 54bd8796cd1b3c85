// Stand-in for the Unity engine's built-in components and assets (SpriteRenderer, Sprite, Animator,
// Rigidbody2D, Collider2D, AudioSource, AudioClip). There are no animation assets and no audio device.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Collider2D : Component
    {
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public bool fixedAngle;
    }

    public struct AnimatorStateInfo
    {
        internal string state;

        public bool IsName(string name)
        {
            return name == state;
        }
    }

    /// <summary>
    /// A state changes only by Play.
    /// </summary>
    public class Animator : Behaviour
    {
        private string state = "";

        public void Play(string stateName)
        {
            state = stateName;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { state = state };
        }
    }

    /// <summary>
    /// Plays nothing: there is no audio device.
    /// </summary>
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
        }
    }
}
