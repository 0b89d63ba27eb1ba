/*
 * When this object enters a trigger tagged teleport or teleport1, plays pickSound through
 * audioEnter and moves this object to target or target1 respectively.
 */
using System;

[Serializable]
public class Teleport : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform target;
    public UnityEngine.Transform target1;
    public UnityEngine.AudioClip pickSound;
    public UnityEngine.AudioSource audioEnter;

    public Teleport()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject.tag == "teleport") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target.position;
        }
        // Tags must match exactly; any other tag, including teleport2, leaves the object where it
        // is.
        if (col.gameObject.tag == "teleport1") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target1.position;
        }
    }

    public virtual void Main()
    {
    }
}
