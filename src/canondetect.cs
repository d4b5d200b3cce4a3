/*
 * Reacts when a "Top"-tagged projectile hits a ragdoll part. For the player, nothing happens while
 * araver is set. Otherwise, without a stored helmet ("kask" 0), the first hit in non-level mode is
 * spent on the "firsat" chance, and later hits knock the ragdoll down. With a helmet, the hit
 * knocks the ragdoll down directly. An enemy wearing a helmet loses the helmet and the ball
 * instead of falling; otherwise the enemy falls.
 */
using UnityEngine;

public class canondetect : MonoBehaviour
{
    public GameObject root;

    
    // Use this for initialization
    void Start()
    {
       
    }
	void OnCollisionEnter2D(Collision2D coll)
    {
		if (coll.gameObject.tag == "Top")
		{
            



			if (root.GetComponent<Ragdoll>().Player)
            {
                if (oyunkontrol.instance.araver == false)
                {
                    if (PlayerPrefs.GetInt("kask") == 0)
                    {
                        if (PlayerPrefs.GetInt("firsat") == 0 && PlayerPrefs.GetInt("Levelmi") == 0)
                        {
                            // Stored in PlayerPrefs, so the chance stays used across sessions
                            // until the key is cleared.
                            PlayerPrefs.SetInt("firsat", 1);
                            oyunkontrol.instance.FinaliciGeriSayim();

                        }
                        else
                        {
                            root.GetComponent<Ragdoll>().AnimatorFalse();
                        }
                    }
                    else
                    {
                        root.GetComponent<Ragdoll>().AnimatorFalse();
                    }
                }
                    
               

            }
            else
            {
                

                
                    // Any projectile hit on an enemy part resets headShotKac, whether or not the
                    // helmet absorbs it.
                    oyunkontrol.instance.headShotKac = 0;

                    if (root.GetComponent<Ragdoll>().root.GetComponent<enemy>().DusmanKask)
                    {
                        root.GetComponent<Ragdoll>().root.GetComponent<enemy>().DusmanKask = false;
                        root.GetComponent<Ragdoll>().root.GetComponent<enemy>().kask.SetActive(false);
                        // The projectile is removed so that the helmet hit ends its flight.
                        Destroy(coll.gameObject);
                    }
                    else
                    {
                        root.GetComponent<Ragdoll>().AnimatorFalse();
                    }

            }
        }
	}

	
}
