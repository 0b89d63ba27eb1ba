/// <summary>
/// dead sets FadeInOut's static fade direction and speed, waits three seconds, then loads scene
/// Load0-1.
/// </summary>
[System.Serializable]
public class DeadLevel1 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform player;
    public UnityEngine.Transform playerTarget;
    public UnityEngine.Camera PlayerCamera;

    public DeadLevel1()
    {
    }

    public virtual System.Collections.IEnumerator dead()
    {
        FadeInOut.fadeDir = 1;
        FadeInOut.fadeSpeed = 0.2f;
        // The pause lets the fade play before the switch.
        yield return new UnityEngine.WaitForSeconds(3f);
        UnityEngine.Application.LoadLevel("Load0-1");
    }

    public virtual void Main()
    {
    }
}
