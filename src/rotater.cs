/// <summary>
/// Spins the object in place each frame, either continuously at fixed per-axis speeds or, when
/// manual is set, driven by the Horizontal and Vertical input axes.
/// </summary>
[System.Serializable]
public class rotater : UnityEngine.MonoBehaviour
{
    public float xSpeed;
    public float ySpeed;
    public float zSpeed;
    public bool manual;

    public rotater()
    {
        xSpeed = 1f;
        ySpeed = 1f;
        zSpeed = 1f;
    }

    public virtual void Update()
    {
        if (!manual) {
            // ySpeed drives the right axis and xSpeed the up axis; all three axes are world-space.
            transform.RotateAround(transform.position, UnityEngine.Vector3.right, ySpeed * UnityEngine.Time.deltaTime);
            transform.RotateAround(transform.position, UnityEngine.Vector3.up, xSpeed * UnityEngine.Time.deltaTime);
            transform.RotateAround(transform.position, UnityEngine.Vector3.forward, zSpeed * UnityEngine.Time.deltaTime);
        } else {
            // An axis value of 1 with xSpeed 1 turns one degree per second; zSpeed is unused in
            // manual mode.
            if (UnityEngine.Input.GetAxis("Horizontal") != 0)
                transform.RotateAround(transform.position, UnityEngine.Vector3.up, UnityEngine.Input.GetAxis("Horizontal") * xSpeed * UnityEngine.Time.deltaTime);
            if (UnityEngine.Input.GetAxis("Vertical") != 0)
                transform.RotateAround(transform.position, UnityEngine.Vector3.right, UnityEngine.Input.GetAxis("Vertical") * ySpeed * UnityEngine.Time.deltaTime);
        }
    }

    public virtual void Main()
    {
    }
}
