/*
 * Snaps the camera's position to the assigned nearView transform and leaves its rotation
 * unchanged.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour
{
    public Transform nearView;

    void MoveToNear()
    {
        transform.position = nearView.position;
    }
}
