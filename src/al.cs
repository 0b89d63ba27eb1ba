/*
 * Start runs as a coroutine: after two seconds it begins loading Level4-1 asynchronously, ignoring
 * the returned operation.
 */
using System;

[Serializable]
public class al : UnityEngine.MonoBehaviour
{
    public al()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(2f);
        UnityEngine.Application.LoadLevelAsync("Level4-1");
    }

    public virtual void Main()
    {
    }
}
