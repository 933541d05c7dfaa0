/*
 * Records the last awakened instance statically and plays metalFenceClip once on source, both
 * assigned after Awake.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour
{
    public static AudioScript instance;
    public AudioSource source;
    public AudioClip metalFenceClip;

    void Awake()
    {
        instance = this;
    }

    public void playMetalFenceSound()
    {
        source.PlayOneShot(metalFenceClip);
    }
}
