/// <summary>
/// On scene start, writes 1 to the PlayerPrefs integer key NewLevel4Save.
/// </summary>
[System.Serializable]
public class MenuLevel4 : UnityEngine.MonoBehaviour
{
    public MenuLevel4()
    {
    }

    public virtual void Start()
    {
        UnityEngine.PlayerPrefs.SetInt("NewLevel4Save", 1);
    }

    public virtual void Main()
    {
    }
}
