/*
 * Sits on the player and makes the spear chosen in the menu (PlayerPrefs AktifBicak2, 1 to 18 as
 * in Bicaks_N) the one its CannonController throws, at Start and whenever the menu changes it.
 */
using UnityEngine;

public class BicakKontrol : MonoBehaviour
{
    /// <summary>The spear prefabs by spear number.</summary>
    public GameObject[] Bicaklar;

    void Start()
    {
        BicakDegis();
    }

    public void BicakDegis()
    {
        GetComponent<CannonController>().projectile = Bicaklar[PlayerPrefs.GetInt("AktifBicak2")];
    }
}
