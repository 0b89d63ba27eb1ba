/// <summary>
/// Start runs as a coroutine: after two seconds it begins loading Level4 asynchronously, ignoring
/// the returned operation.
/// </summary>
[System.Serializable]
public class Intro4 : UnityEngine.MonoBehaviour
{
    public Intro4()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(2f);
        UnityEngine.Application.LoadLevelAsync("Level4");
    }

    public virtual void Main()
    {
    }
}
