using UnityEngine;

namespace EVL.Managers
{
    /// <summary>
    /// Plays the music and the sound effects, loaded from Resources/Sounds by name.
    /// </summary>
    public class SoundManager : MonoBehaviour
    {
        public AudioSource MusicSource;
        public AudioSource SoundSource;

        public void Play(string soundName)
        {
            SoundSource.clip = Resources.Load<AudioClip>("Sounds/" + soundName);
            SoundSource.Play();
        }

        public void PlayButtonGeneral()
        {
            Play("sfx_button_general");
        }

        public void StopMusic()
        {
            MusicSource.Stop();
        }
    }
}
