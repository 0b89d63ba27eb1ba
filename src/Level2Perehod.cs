/*
 * Each frame checks how far the player is; below 50 units it sets FadeInOut's static fade values
 * and, three seconds later, loads Load3.
 */
using System;

[Serializable]
public class Level2Perehod : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform player;
    public UnityEngine.Transform playerTarget;
    private bool dying;

    public Level2Perehod()
    {
    }

    public virtual void Update()
    {
        // dying stops repeat triggers, so dead starts once; for example a distance of 49.9
        // triggers and 50 does not.
        if (dying || UnityEngine.Vector3.Distance(transform.position, player.position) >= 50)
            return ;
        dying = true;
        StartCoroutine_Auto(dead());
    }

    public virtual System.Collections.IEnumerator dead()
    {
        FadeInOut.fadeDir = 1;
        FadeInOut.fadeSpeed = 0.2f;
        yield return new UnityEngine.WaitForSeconds(3f);
        UnityEngine.Application.LoadLevel("Load3");
    }

    public virtual void Main()
    {
    }
}
