/// <summary>
/// On scene start, writes 1 to the PlayerPrefs integer key NewLevel2Save.
/// </summary>
[System.Serializable]
public class MenuLevel2 : UnityEngine.MonoBehaviour
{
    public MenuLevel2()
    {
    }

    public virtual void Start()
    {
        UnityEngine.PlayerPrefs.SetInt("NewLevel2Save", 1);
    }

    public virtual void Main()
    {
    }
}
