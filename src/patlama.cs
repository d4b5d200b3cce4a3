/*
 * Gives its own Rigidbody2D one push when the object starts. The push is aimed from a random point
 * 20 to 49 units to the right of it and 20 to 49 units above it.
 */
using UnityEngine;

public class patlama : MonoBehaviour
{
    #region Variables

    private Rigidbody2D target;

    #endregion

    #region Methods

    private void Start()
    {
        target = GetComponent<Rigidbody2D>();
        patla();
    }

    private void patla()
    { 
            Vector3 explosionPos = new Vector3(transform.position.x + Random.Range(20, 50), transform.position.y + Random.Range(20, 50));
            Vector2 direction = target.transform.position - explosionPos;
            // Example: offsets of 30 and 40 give a distance of 50, so the factor is 1 - 50/20 =
            // -1.5. Every offset in range makes the factor negative, so the force of 200 times it
            // points toward that point.
            float forceMagnitude = 1 - direction.magnitude / 20;
            target.AddForce(direction.normalized * 200 * forceMagnitude);
    }

    #endregion
}
