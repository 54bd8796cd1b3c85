/*
 * Each Make method plays its clip once on this object's AudioSource; the static Instance holds
 * whichever instance ran Awake last.
 */
using UnityEngine;

public class SoundsEffect : MonoBehaviour {
    public static SoundsEffect Instance;
    public AudioClip gapHu, click, nangTienHienHinh;

    void Awake()
    {
        Instance = this;
    }

    public void MakeGapHuSound()
    {
        GetComponent<AudioSource>().PlayOneShot(gapHu);
    }

    public void MakeClickSound()
    {
        GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void MakeNangTienHienHinhSound()
    {
        GetComponent<AudioSource>().PlayOneShot(nangTienHienHinh);
    }
}
