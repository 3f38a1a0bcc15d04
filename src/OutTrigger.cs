/*
 * A static event shared by every instance, raised for any collider entering this trigger with no
 * filter.
 */
using UnityEngine;
using UnityEngine.Events;

public class OutTrigger : MonoBehaviour
{
    public static UnityEvent OnOutTriggerEnter = new UnityEvent();

    private void OnTriggerEnter(Collider coll)
    {
        OnOutTriggerEnter.Invoke();
    }
}
