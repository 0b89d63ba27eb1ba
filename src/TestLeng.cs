/// <summary>
/// On scene start, sets the static DialogLocalization.language string to Russian.
/// </summary>
[System.Serializable]
public class TestLeng : UnityEngine.MonoBehaviour
{
    public TestLeng()
    {
    }

    public virtual void Start()
    {
        DialogLocalization.language = "Russian";
    }

    public virtual void Main()
    {
    }
}
