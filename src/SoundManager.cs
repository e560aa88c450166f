/*
 * Plays effects as one-shots on layer 0, while PlaySlide restarts every higher layer at full
 * volume and FadeLayerOut lowers one layer to silence in a coroutine and then stops it. Init
 * applies the saved mute setting to all layers.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Sound on layers of AudioSources: 0 the effects, 1 the music, 2 the slide.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public AudioClip coin1;
    public AudioClip coinAnimation;
    public AudioSource[] layers;

    public void Init()
    {
        Mute(Game.userData.mute);
    }

    public void Play(AudioClip clip, float volume = 1f)
    {
        layers[0].PlayOneShot(clip, volume);
    }

    public void Mute(bool mute)
    {
        foreach (AudioSource source in layers)
            source.mute = mute;
    }

    public void PlaySlide()
    {
        // Stops running fades first, so none keeps lowering a layer that was just restarted.
        StopAllCoroutines();
        for (int i = 1; i < layers.Length; i++)
        {
            layers[i].volume = 1f;
            layers[i].Play();
        }
    }

    public void FadeLayerOut(int layer, float seconds)
    {
        StartCoroutine(FadingOut(layers[layer], seconds));
    }

    IEnumerator FadingOut(AudioSource source, float seconds)
    {
        // The volume falls linearly: 0.8 over 2 seconds falls 0.4 per second.
        float step = source.volume / seconds;
        while (source.volume > 0f)
        {
            source.volume = Mathf.MoveTowards(source.volume, 0f, step * Time.deltaTime);
            yield return null;
        }
        source.Stop();
    }
}
