/// <summary>
/// On scene start, writes 1 to the PlayerPrefs integer key NewLevel5Save.
/// </summary>
[System.Serializable]
public class MenuLevel5 : UnityEngine.MonoBehaviour
{
    public MenuLevel5()
    {
    }

    public virtual void Start()
    {
        UnityEngine.PlayerPrefs.SetInt("NewLevel5Save", 1);
    }

    public virtual void Main()
    {
    }
}
