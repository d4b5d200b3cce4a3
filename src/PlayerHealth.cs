/*
 * Decides what a hit on the player means. Without the kask flag in PlayerPrefs it clears
 * oyunkontrol's oyunaktif, turns off the collider, plays a random death clip and calls fail1. With
 * the flag set it only calls kaskkapat.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
    #region Variables

    public AudioSource primarySound;
    public AudioSource secondarySound;
    public AudioClip[] adamses;
    public AudioClip[] kirilmases;


    #endregion

    #region Methods

    private void Start()
    {


    }
    public void playerDie()  //Ölme Script
    {
        // Any stored value other than 1 counts as no helmet, including 0 for an unset key.
        if (PlayerPrefs.GetInt("kask") != 1)
        {
            Debug.Log("player oldu");
            oyunkontrol.instance.oyunaktif = false;
            Debug.Log("FAIL_____________________________ply_playerDie");

            GetComponent<BoxCollider2D>().enabled = false;
            // Random.Range with ints excludes the upper bound, so the index stays inside adamses;
            // an empty array would throw here.
            primarySound.PlayOneShot(adamses[Random.Range(0, adamses.Length)]);
            oyunkontrol.instance.fail1();
        }
        else
        {
            Debug.Log("kask var");
            oyunkontrol.instance.kaskkapat();
        }

    }

    #endregion
}
