using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays queued GUI animations one after another; the swipe-down GUI waits while any is pending.
/// </summary>
public class GuiTaskQueue : MonoBehaviour
{
    private readonly Queue<KeyValuePair<Animation, string>> tasks = new Queue<KeyValuePair<Animation, string>>();

    private Animation current;

    public bool IsThereAnyTask
    {
        get
        {
            return this.current != null || this.tasks.Count > 0;
        }
    }

    /// <summary>
    /// Queues the clip on the animation; it plays once the tasks before it have finished.
    /// </summary>
    public void AddTask(Animation animation, string clip)
    {
        this.tasks.Enqueue(new KeyValuePair<Animation, string>(animation, clip));
    }

    private void Update()
    {
        if (this.current != null && !this.current.isPlaying)
        {
            this.current = null;
        }
        if (this.current == null && this.tasks.Count > 0)
        {
            KeyValuePair<Animation, string> task = this.tasks.Dequeue();
            this.current = task.Key;
            this.current.Play(task.Value);
        }
    }
}
