/*
 * Acts as a scene-wide timer. One second after start, it calls Tick every 0.1 seconds and
 * SekundenTick every second. Tick advances the world's week state machine when that machine exists
 * and is running, then notifies the tick receivers; SekundenTick notifies the per-second
 * receivers. getInstance returns null until Awake has run.
 */
using System.Collections.Generic;
using UnityEngine;

public class Invoker : MonoBehaviour
{
    private List<InvokeReceiver> invokeTickReceiver = new List<InvokeReceiver>();

    private List<InvokeReceiver> invokeSekundenReceiver = new List<InvokeReceiver>();

    /// <summary>
    /// Set in Awake; a later Awake replaces it.
    /// </summary>
    private static Invoker instance;

    private void Awake()
    {
        instance = this;
    }

    public static Invoker getInstance()
    {
        return instance;
    }

    private void Start()
    {
        // Both timers are invoked by method name, each with a one-second initial delay.
        InvokeRepeating("Tick", 1f, 0.1f);
        InvokeRepeating("SekundenTick", 1f, 1f);
    }

    private void Tick()
    {
        if ((Main.instance.GetSpielewelt() as Welt).weltKalender.weekStateMachine != null && (Main.instance.GetSpielewelt() as Welt).weltKalender.weekStateMachine.isRunning())
        {
            (Main.instance.GetSpielewelt() as Welt).weltKalender.weekStateMachine.processStateMachine();
        }
        // Receivers are called in the order they were registered.
        foreach (InvokeReceiver item in invokeTickReceiver)
        {
            item.Tick();
        }
    }

    private void SekundenTick()
    {
        foreach (InvokeReceiver item in invokeSekundenReceiver)
        {
            item.Tick();
        }
    }

    /// <summary>
    /// Null is ignored. A receiver added twice is stored twice and then ticked twice.
    /// </summary>
    public void registerTickReceiver(InvokeReceiver neuerReceiver)
    {
        if (neuerReceiver != null)
        {
            invokeTickReceiver.Add(neuerReceiver);
        }
    }

    public void removeTickReceiver(InvokeReceiver neuerReceiver)
    {
        // List.Remove removes only the first matching entry.
        invokeTickReceiver.Remove(neuerReceiver);
    }

    public void registerSekundenReceiver(InvokeReceiver neuerReceiver)
    {
        if (neuerReceiver != null)
        {
            invokeSekundenReceiver.Add(neuerReceiver);
        }
    }

    public void removeSekundenReceiver(InvokeReceiver neuerReceiver)
    {
        invokeSekundenReceiver.Remove(neuerReceiver);
    }
}
