/*
 * When a body tagged Kus collides with this object, destroys that body and reports the failure
 * through the shared oyunkontrol instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class gecenler : MonoBehaviour {

    // Use this for initialization
    void Start () {

    
    
    }

    void OnCollisionEnter2D(Collision2D dos)
    {
        if (dos.gameObject.tag == "Kus")
        {
            Debug.Log("kaçtı");
            // Unity removes the object only at the end of the frame.
            Destroy(dos.gameObject);

            oyunkontrol.instance.fail1();
            Debug.Log("FAIL_____________________________gecenler_OnCollisionEnter2D");
        }
    }


}
