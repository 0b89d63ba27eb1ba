/// <summary>
/// On scene start, writes 1 to the PlayerPrefs integer key NewLevel3Save.
/// </summary>
[System.Serializable]
public class MenuLevel3 : UnityEngine.MonoBehaviour
{
    public MenuLevel3()
    {
    }

    public virtual void Start()
    {
        UnityEngine.PlayerPrefs.SetInt("NewLevel3Save", 1);
    }

    public virtual void Main()
    {
    }
}
