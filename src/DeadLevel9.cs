/// <summary>
/// dead sets FadeInOut's static fade direction and speed, waits two seconds, then loads scene
/// Load10.
/// </summary>
[System.Serializable]
public class DeadLevel9 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform player;
    public UnityEngine.Transform playerTarget;
    public UnityEngine.Camera PlayerCamera;

    public DeadLevel9()
    {
    }

    public virtual System.Collections.IEnumerator dead()
    {
        FadeInOut.fadeDir = 1;
        FadeInOut.fadeSpeed = 0.2f;
        // The pause lets the fade play before the switch.
        yield return new UnityEngine.WaitForSeconds(2f);
        UnityEngine.Application.LoadLevel("Load10");
    }

    public virtual void Main()
    {
    }
}
