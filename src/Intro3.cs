/// <summary>
/// Start runs as a coroutine: after two seconds it begins loading Level3 asynchronously, ignoring
/// the returned operation.
/// </summary>
[System.Serializable]
public class Intro3 : UnityEngine.MonoBehaviour
{
    public Intro3()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(2f);
        UnityEngine.Application.LoadLevelAsync("Level3");
    }

    public virtual void Main()
    {
    }
}
