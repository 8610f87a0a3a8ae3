/*
 * Plays sound effects for the scene from one shared component: Awake publishes it as the static
 * instance and caches its AudioSource, and each public method hands one clip field to PlayOneShot.
 * Awake must run before any of these methods is called, because until then source is still null.
 */
using UnityEngine;

/// <summary>
/// The scene's one sound player. Wheelmovement reaches it through instance, which is set when it
/// wakes; each method plays its own clip.
/// </summary>
[RequireComponent (typeof(AudioSource))]
public class sfx : MonoBehaviour
{
    /// <summary>
    /// If more than one sfx wakes, instance points to whichever woke last.
    /// </summary>
    public static sfx instance;
    public AudioClip Candybroke;
    public AudioClip Rubix;
    public AudioClip Tyrepuncture;
    public AudioClip Squeeze;
    public AudioClip Toybroken;
    public AudioClip Ballon;
    public AudioClip Chips;
    public AudioClip Glassbroken;
    public AudioClip Paste;
    private AudioSource source;

    void Awake()
    {
        instance = this;
        source = GetComponent<AudioSource>();
    }

    public void Candybrokesound()
    {
        source.PlayOneShot(Candybroke);
    }

    public void Rubixcube()
    {
        source.PlayOneShot(Rubix);
    }

    public void tyrepuncture()
    {
        source.PlayOneShot(Tyrepuncture);
    }

    public void Squeezesound()
    {
        source.PlayOneShot(Squeeze);
    }

    public void Toysoundbroken()
    {
        source.PlayOneShot(Toybroken);
    }

    public void ballonsound()
    {
        source.PlayOneShot(Ballon);
    }

    public void Chipssound()
    {
        source.PlayOneShot(Chips);
    }

    public void glassbroken()
    {
        source.PlayOneShot(Glassbroken);
    }

    public void pastessound()
    {
        source.PlayOneShot(Paste);
    }
}
