/*
 * A hidden developer panel that opens on the 21st press of DevelopButon. Its buttons write
 * PlayerPrefs values such as "Level", "para" and "reklamaktif". kapat resets the press counter,
 * hides the panel and reloads the scene. Reset clears all PlayerPrefs and reloads the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class develop : MonoBehaviour
{
    public GameObject kontrolPaneli;
    int say;

    void Start()
    {
        say = 0;
        kontrolPaneli.SetActive(false);
    }

    public void DevelopButon()
    {
        say++;
        // say counts presses since the scene loaded or since kapat, so the 21st press opens the
        // panel.
        if (say > 20)
        {
            kontrolPaneli.SetActive(true);
        }
    }

    public void kapat()
    {
        say = 0;
        kontrolPaneli.SetActive(false);
        Application.LoadLevel(Application.loadedLevel);
    }

    public void levelleriAc()
    {
        PlayerPrefs.SetInt("Level", 100);
    }

    public void levelleriKapat()
    {
        PlayerPrefs.SetInt("Level", 1);
    }

    public void Siradakileveliac()
    {
        // GetInt returns 0 for a missing key, so the first press then stores 1.
        PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
    }

    public void parasetle()
    {
        PlayerPrefs.SetInt("para", 99999999);
    }

    public void Reset()
    {
        PlayerPrefs.DeleteAll();
        Application.LoadLevel(Application.loadedLevel);
    }

    public void reklamKapat()
    {
        PlayerPrefs.SetInt("reklamaktif",1);
    }

    public void reklamAC()
    {
        PlayerPrefs.SetInt("reklamaktif", 0);
    }
}
