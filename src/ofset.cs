using UnityEngine;

public class ofset : MonoBehaviour
{
    public float sped;

    // Update is called once per frame
    void Update()
    {
        Vector2 offset = new Vector2(Time.time * sped, 0);
        GetComponent<Renderer>().material.mainTextureOffset = offset;
    }
}
