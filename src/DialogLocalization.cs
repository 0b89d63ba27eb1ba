/// <summary>
/// Holds the language the dialogue is shown in: "English" until set.
/// </summary>
[System.Serializable]
public class DialogLocalization : UnityEngine.MonoBehaviour
{
    public static string language = "English";

    public DialogLocalization()
    {
    }

    public virtual void Main()
    {
    }
}
