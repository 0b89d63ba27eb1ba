/// <summary>
/// A black cover over the whole screen. Its alpha starts at 0 (clear) and moves each frame by
/// fadeDir * fadeSpeed * deltaTime, held between 0 and 1: fadeDir 1 fades out, -1 fades in.
/// </summary>
[System.Serializable]
public class FadeInOut : UnityEngine.MonoBehaviour
{
    public static int fadeDir;
    public static float fadeSpeed;
    public float alpha;

    public FadeInOut()
    {
        alpha = 0f;
    }

    public virtual void Update()
    {
        alpha = UnityEngine.Mathf.Clamp01(alpha + fadeDir * fadeSpeed * UnityEngine.Time.deltaTime);
    }

    public virtual void OnGUI()
    {
        UnityEngine.GUI.color = new UnityEngine.Color(0f, 0f, 0f, alpha);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0f, 0f, UnityEngine.Screen.width, UnityEngine.Screen.height), UnityEngine.Texture2D.whiteTexture);
    }

    public virtual void Main()
    {
    }
}
