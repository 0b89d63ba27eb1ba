/// <summary>
/// Start runs as a coroutine: after two seconds it begins loading Level2 asynchronously, ignoring
/// the returned operation.
/// </summary>
[System.Serializable]
public class Intro2 : UnityEngine.MonoBehaviour
{
    public Intro2()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(2f);
        UnityEngine.Application.LoadLevelAsync("Level2");
    }

    public virtual void Main()
    {
    }
}
