using UnityEngine;

// Moves the camera smoothly to its distance and height round the target at angle X, facing it.
public class SmoothFollow : MonoBehaviour
{
    public static SmoothFollow instance;
    public Transform target;
    public float X;
    public float distance = 10, height = 5, damping = 3;

    void Awake()
    {
        instance = this;
    }

    void LateUpdate()
    {
        float angle = X * Mathf.Deg2Rad;
        Vector3 wanted = target.position + new Vector3(-Mathf.Sin(angle) * distance, height, -Mathf.Cos(angle) * distance);
        transform.position = Vector3.Lerp(transform.position, wanted, damping * Time.deltaTime);
        transform.LookAt(target);
    }
}
