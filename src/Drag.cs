/*
 * Lets the mouse or the first touch pull Rigidbody2D objects through a SpringJoint2D on dragger.
 * While the pointer is held, the joint's object follows the pointer, and the first collider found
 * under it is attached at the touched point. Releasing detaches the body. The screen position is
 * converted with the Camera on this script's own object.
 */
using UnityEngine;

public class Drag : MonoBehaviour
{
    #region Variables

    public GameObject dragger;
    private SpringJoint2D springJoint;
    private bool dragging;
    public bool forTouchScreen;

    #endregion

    #region Methods

    private void Start()
    {
        springJoint = dragger.GetComponent<SpringJoint2D>();
    }

    private void Update()
    {
        if (forTouchScreen ? Input.touchCount > 0 : Input.GetMouseButton(0))
        {
            Vector3 pos;
            if (forTouchScreen)
            {
                pos = GetComponent<Camera>().ScreenToWorldPoint(Input.GetTouch(0).position);
            }
            else
            {
                pos = GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
            }

            springJoint.transform.position = pos;

            // A zero direction makes the raycast test only the point itself.
            RaycastHit2D hit = Physics2D.Raycast(pos, Vector2.zero);

            // dragging keeps the first grabbed body until release. If a press starts on empty
            // space, the first collider the pointer later passes over is grabbed.
            if (hit.collider && !dragging)
            {
                // Both anchors are set to the same world hit point in each body's local space, so
                // the spring's two ends start together.
                springJoint.anchor = springJoint.transform.InverseTransformPoint(hit.point);
                springJoint.connectedAnchor = hit.transform.InverseTransformPoint(hit.point);
                springJoint.connectedBody = hit.collider.GetComponent<Rigidbody2D>();

                dragging = true;
            }
        }
        else
        {
            if (springJoint)
            {
                springJoint.connectedBody = null;
            }

            dragging = false;
        }
    }

    #endregion
}
