/*
 * Moves a number upward each frame, fades its alpha to zero, then destroys itself, keeping its
 * rotation matched to the camera named Main Camera.
 */
using UnityEngine;

[RequireComponent(typeof(TextMesh))]
public class RisingText : MonoBehaviour {
    public Color color = Color.white;

    private Vector3 crds_delta = new Vector3(0, 1, 0);
    private float alpha;
    private float life_loss = 0.5f;
    private Camera cam;

    public void setup(int points, float duration, float rise_speed)
    {
        gameObject.GetComponent<TextMesh>().text = points.ToString();
        // Alpha drops by this much per second, so a duration of 2 gives 0.5, a fade from 1 to 0
        // over two seconds.
        life_loss = 1.0f / duration;
        crds_delta = new Vector3(0, rise_speed, 0);
    }

    // Use this for initialization
	void Start () {
        alpha = 1.0f;
        cam = GameObject.Find("Main Camera").GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(crds_delta * Time.deltaTime);

        alpha -= Time.deltaTime * life_loss;
        
        gameObject.GetComponent<Renderer>().material.color = new Color(color.r, color.g, color.b, alpha);

        if (alpha <= 0) {
            GameObject.Destroy(gameObject);
        }

        transform.LookAt(cam.transform.position);
        // This replaces the rotation LookAt just set, leaving the text turned the same way as the
        // camera.
        transform.rotation = cam.transform.rotation;
	}
}
