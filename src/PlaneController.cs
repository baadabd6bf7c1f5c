/*
 * Moves the object straight up at a fixed speed through its Rigidbody.
 */
using UnityEngine;

public class PlaneController : MonoBehaviour
{
    public float speed;
    Rigidbody body;


    void Start()
    {
        body = GetComponent<Rigidbody>();
    }

    private void FixedUpdate()
    {
        // Replaces the whole velocity each step, cancelling gravity and sideways motion.
        body.velocity = Vector3.up * speed;
    }
}
