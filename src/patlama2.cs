/*
 * Gives its own Rigidbody2D one push at start, from a random point 20 to 49 units to the left of
 * it and 20 to 49 units above it.
 */
using UnityEngine;

public class patlama2 : MonoBehaviour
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
        Vector3 explosionPos = new Vector3(transform.position.x - Random.Range(20, 50), transform.position.y + Random.Range(20, 50));
        Vector2 direction = target.transform.position - explosionPos;
        // Distances run from about 28 to 69, so 1 - distance/20 is always negative and the push
        // goes toward that point, up and to the left.
        float forceMagnitude = 1 - direction.magnitude / 20;
        target.AddForce(direction.normalized * 200 * forceMagnitude);
    }

    #endregion
}
