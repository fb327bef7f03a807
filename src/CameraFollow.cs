using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public GameObject targetObject;
    public Vector3 ofset;

    // Update is called once per frame
    void Update()
    {
        // The offset is added in world space, so the camera does not turn when the target turns.
        transform.position = targetObject.transform.position + ofset;
    }
}
