// Stand-in for the tween helper: MoveTo moves an object's x to a value over a time, linearly,
// then sends oncomplete to the oncompletetarget object; Stop ends the object's tweens.
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }

    float fromX, toX, duration, elapsed;
    string onComplete;
    GameObject onCompleteTarget;

    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.fromX = target.transform.position.x;
        tween.toX = System.Convert.ToSingle(args["x"]);
        tween.duration = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1;
        tween.onComplete = args["oncomplete"] as string;
        tween.onCompleteTarget = (args["oncompletetarget"] as GameObject) ?? target;
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.components.OfType<iTween>().ToList()) Destroy(tween);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1;
        Vector3 p = transform.position;
        transform.position = new Vector3(fromX + (toX - fromX) * t, p.y, p.z);
        if (t >= 1)
        {
            Destroy(this);
            if (onComplete != null && onCompleteTarget) onCompleteTarget.SendMessage(onComplete, null);
        }
    }
}
