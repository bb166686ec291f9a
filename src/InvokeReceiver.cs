/*
 * Gives MonoBehaviour subclasses a virtual string-and-number hook and a way to start coroutines.
 */
using System.Collections;
using UnityEngine;

public class InvokeReceiver : MonoBehaviour
{
    public virtual void Receiver_Invoke(string action, int vergleichsZahl)
    {

    }

    public void Enumerator_Invoke(IEnumerator enumerator)
    {
        StartCoroutine(enumerator);
    }
}
