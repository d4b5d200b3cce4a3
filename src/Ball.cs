/*
 * Removes its own object on its first collision of any kind, whatever the other object's tag is.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{
    #region Variables

    #endregion

    #region Methods

    private void Start()
    {

    }

    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Top")
        {
            Destroy(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }

    }

    #endregion
}
