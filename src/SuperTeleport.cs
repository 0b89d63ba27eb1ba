/// <summary>
/// When this object enters a trigger, the trigger's tag picks one of eighteen numbered
/// destinations: the pickup clip is assigned and played on audioEnter, then this object's own
/// position jumps to the matching target transform. The tag check is an exact string match, so each
/// tag teleportN maps only to targetN, and any other tag does nothing. The object carrying this
/// script is what moves, not the trigger it touched.
/// </summary>
[System.Serializable]
public class SuperTeleport : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Destination for triggers tagged teleport1; targets 2 to 18 pair with teleport2 to teleport18
    /// the same way, and each must be assigned wherever a trigger with its tag can be reached.
    /// </summary>
    public UnityEngine.Transform target1;
    public UnityEngine.Transform target2;
    public UnityEngine.Transform target3;
    public UnityEngine.Transform target4;
    public UnityEngine.Transform target5;
    public UnityEngine.Transform target6;
    public UnityEngine.Transform target7;
    public UnityEngine.Transform target8;
    public UnityEngine.Transform target9;
    public UnityEngine.Transform target10;
    public UnityEngine.Transform target11;
    public UnityEngine.Transform target12;
    public UnityEngine.Transform target13;
    public UnityEngine.Transform target14;
    public UnityEngine.Transform target15;
    public UnityEngine.Transform target16;
    public UnityEngine.Transform target17;
    public UnityEngine.Transform target18;
    /// <summary>
    /// Clip assigned to the audio source before every teleport; the same clip serves all eighteen
    /// tags.
    /// </summary>
    public UnityEngine.AudioClip pickSound;
    /// <summary>
    /// Source that plays the teleport sound; the clip is set through its audio shortcut, which
    /// returns the AudioSource on audioEnter's GameObject.
    /// </summary>
    public UnityEngine.AudioSource audioEnter;

    public SuperTeleport()
    {
    }

    /// <summary>
    /// Unity calls this once per entry into a trigger collider; the eighteen ifs are independent,
    /// but a tag equals at most one of the strings, so at most one block runs per call.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider col)
    {
        // A trigger tagged teleport1 matches only here; teleport10 through teleport18 fail this
        // test because string equality compares the whole tag.
        if (col.gameObject.tag == "teleport1") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            // Setting the position directly moves the object in one step, with no travel between
            // source and target.
            transform.position = target1.position;
        }
        if (col.gameObject.tag == "teleport2") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target2.position;
        }
        if (col.gameObject.tag == "teleport3") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target3.position;
        }
        if (col.gameObject.tag == "teleport4") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target4.position;
        }
        if (col.gameObject.tag == "teleport5") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target5.position;
        }
        if (col.gameObject.tag == "teleport6") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target6.position;
        }
        if (col.gameObject.tag == "teleport7") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target7.position;
        }
        if (col.gameObject.tag == "teleport8") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target8.position;
        }
        if (col.gameObject.tag == "teleport9") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target9.position;
        }
        if (col.gameObject.tag == "teleport10") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target10.position;
        }
        if (col.gameObject.tag == "teleport11") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target11.position;
        }
        if (col.gameObject.tag == "teleport12") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target12.position;
        }
        if (col.gameObject.tag == "teleport13") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target13.position;
        }
        if (col.gameObject.tag == "teleport14") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target14.position;
        }
        if (col.gameObject.tag == "teleport15") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target15.position;
        }
        if (col.gameObject.tag == "teleport16") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target16.position;
        }
        if (col.gameObject.tag == "teleport17") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target17.position;
        }
        if (col.gameObject.tag == "teleport18") {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            transform.position = target18.position;
        }
    }

    public virtual void Main()
    {
    }
}
