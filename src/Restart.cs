/*
 * Reloads the current scene when this object's collider is clicked, or when more than two fingers,
 * meaning three or more, touch the screen anywhere.
 */
using UnityEngine;

public class Restart : MonoBehaviour
{
    #region Variables

    #endregion

    #region Methods

    //This happens on Desktops and for Editor
    //You can introduce more options from here
    private void OnMouseDown()
    {
        Application.LoadLevel(Application.loadedLevel);
    }

    private void Update()
    {
        //This happens on touch screens and from the phone
        //You can introduce more options from here
        if (Input.touchCount > 2)
        {
            // Runs again in every frame in which the touch count stays above two.
            Application.LoadLevel(Application.loadedLevel);
        }
    }

    #endregion
}
