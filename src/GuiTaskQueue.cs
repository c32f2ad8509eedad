using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays queued GUI animations one after another; the swipe-down GUI waits while any is pending.
/// While the GUI's instant flag is set, each one is played to its end at once.
/// </summary>
public class GuiTaskQueue : MonoBehaviour
{
    public SuperGui gui;

    private readonly Queue<KeyValuePair<Animation, string>> tasks = new Queue<KeyValuePair<Animation, string>>();

    private Animation current;
    private string clip;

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
        if (this.current != null && this.gui.instant)
        {
            this.Finish();
        }
        if (this.current != null && !this.current.isPlaying)
        {
            this.current = null;
        }
        while (this.current == null && this.tasks.Count > 0)
        {
            KeyValuePair<Animation, string> task = this.tasks.Dequeue();
            this.current = task.Key;
            this.clip = task.Value;
            this.current.Play(task.Value);
            if (this.gui.instant)
            {
                this.Finish();
            }
        }
    }

    /// <summary>
    /// Puts the playing task at the end of its clip, applies that pose and stops it.
    /// </summary>
    private void Finish()
    {
        AnimationState state = this.current[this.clip];
        state.time = state.length;
        this.current.Sample();
        this.current.Stop(this.clip);
        this.current = null;
    }
}
