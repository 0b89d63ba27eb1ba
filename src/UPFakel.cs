/*
 * Clicking this object within 3 units of the object named FPSCamera plays the pickup sound,
 * activates thisObjectt and immediately destroys thisObject.
 */
using System;

[Serializable]
public class UPFakel : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject thisObject;
    public UnityEngine.GameObject thisObjectt;
    public UnityEngine.AudioClip pickSound;
    public UnityEngine.AudioSource audioEnter;

    public UPFakel()
    {
    }

    public virtual void OnMouseDown()
    {
        UnityEngine.GameObject fpsCamera = UnityEngine.GameObject.Find("FPSCamera");
        // At 2.5 units the pickup runs; at 3 or more the click is ignored.
        if (UnityEngine.Vector3.Distance(transform.position, fpsCamera.transform.position) >= 3)
            return ;
        pickup();
    }

    public virtual void pickup()
    {
        audioEnter.audio.clip = pickSound;
        audioEnter.Play();
        thisObjectt.active = true;
        UnityEngine.Object.DestroyImmediate(thisObject);
    }

    public virtual void Main()
    {
    }
}
