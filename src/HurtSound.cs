/*
 * Plays a random hurt clip when this part hits an Obstacle fast enough. It uses an AudioSource on
 * the parent, reused or added at start, so all parts under one parent share it.
 */
using UnityEngine;

public class HurtSound : MonoBehaviour
{
    #region Variables

    public AudioClip[] hurtSounds;
    public float hitVelocityForHurtSound = 100f;

    private AudioSource audioSource;

    #endregion

    #region Methods

    private void Start()
    {
        if (!transform.parent.gameObject.GetComponent<AudioSource>())
        {
            audioSource = transform.parent.gameObject.AddComponent<AudioSource>();
        }

        else
        {
            audioSource = transform.parent.gameObject.GetComponent<AudioSource>();
        }
    }

    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Obstacle")
        {
            // Compared with the squared speed, so the default of 100 means a relative speed above
            // 10.
            if (col.relativeVelocity.sqrMagnitude > hitVelocityForHurtSound)
            {
                PlaySound();
            }
        }
    }

    public void PlaySound()
    {
        // Skipping while the shared source plays keeps near-simultaneous hits on several parts
        // from cutting each other off.
        if (!audioSource.isPlaying)
        {
            audioSource.clip = hurtSounds[UnityEngine.Random.Range(0, hurtSounds.Length)];
            audioSource.Play();
        }
    }

    #endregion
}
