// Engine stand-in: audio clips and sources as plain holders; nothing is heard. A source keeps the
// last clip it was asked to play so the host can read what would have sounded.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        public AudioClip lastPlayed { get; private set; }
        public void Play() { isPlaying = clip != null; lastPlayed = clip; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { lastPlayed = clip; }
    }
}
