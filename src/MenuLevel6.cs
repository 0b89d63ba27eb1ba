/// <summary>
/// On scene start, writes 1 to the PlayerPrefs integer key NewLevel6Save.
/// </summary>
[System.Serializable]
public class MenuLevel6 : UnityEngine.MonoBehaviour
{
    public MenuLevel6()
    {
    }

    public virtual void Start()
    {
        UnityEngine.PlayerPrefs.SetInt("NewLevel6Save", 1);
    }

    public virtual void Main()
    {
    }
}
