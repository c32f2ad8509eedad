using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the room's cutscenes by id. PlayCutscene starts one at once, alongside any that are playing;
/// QueueCutscene plays one at once when none plays or is queued, else queues it; the queued ones start in their
/// order, each once no cutscene plays at all, those started after it was queued included. No step runs inside
/// the starting call: steps run in Update when their time comes, those at 0 s in the next Update. A cutscene
/// ends once its steps have run and its length has passed. An id the room has not registered plays as an
/// empty cutscene.
/// </summary>
public class CutsceneManager : MonoBehaviour
{
    private static CutsceneManager instance;

    /// <summary>
    /// The room's manager; null once its object is destroyed (Unity's null check), even without OnDestroy.
    /// </summary>
    public static CutsceneManager Instance
    {
        get { return instance != null ? instance : null; }
        private set { instance = value; }
    }

    /// <summary>
    /// The room's cutscenes.
    /// </summary>
    public List<Cutscene> cutscenes = new List<Cutscene>();

    /// <summary>
    /// Set while a script holds its own cursor lock across cutscenes.
    /// </summary>
    public bool cutscenesBlockCursor;

    /// <summary>
    /// A cutscene that is playing: its time so far and its next step.
    /// </summary>
    private class Playing
    {
        public Cutscene cutscene;
        public float time;
        public int nextStep;
    }

    private readonly List<Playing> playing = new List<Playing>();
    private readonly Queue<int> queue = new Queue<int>();

    /// <summary>
    /// Time.time of the last start or end of a cutscene.
    /// </summary>
    public float LastCutsceneTime { get; private set; } = float.NegativeInfinity;

    /// <summary>
    /// True while a cutscene plays or is queued.
    /// </summary>
    public bool IsPlaying
    {
        get { return playing.Count > 0 || queue.Count > 0; }
    }

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }

    public void PlayCutscene(int id)
    {
        playing.Add(new Playing { cutscene = Find(id) });
        LastCutsceneTime = Time.time;
    }

    /// <summary>
    /// With check, plays the cutscene only when it is neither playing nor queued and its condition holds
    /// in the room's evaluator.
    /// </summary>
    public void PlayCutsceneChecked(int id, bool check)
    {
        if (!check)
        {
            PlayCutscene(id);
            return;
        }
        if (playing.Exists(p => p.cutscene.id == id) || queue.Contains(id))
            return;
        Cutscene cutscene = Find(id);
        if (cutscene.condition >= 0 && AdventureScene.Instance.Evaluator.EvaluateExpression(cutscene.condition) == 0)
            return;
        PlayCutscene(id);
    }

    public void QueueCutscene(int id)
    {
        if (!IsPlaying)
            PlayCutscene(id);
        else
            queue.Enqueue(id);
    }

    /// <summary>
    /// Stops every playing cutscene and drops the queue; nothing happens when idle.
    /// </summary>
    public void StopCutscene()
    {
        if (!IsPlaying)
            return;
        playing.Clear();
        queue.Clear();
        LastCutsceneTime = Time.time;
    }

    public void SetLastCutsceneTime()
    {
        LastCutsceneTime = Time.time;
    }

    /// <summary>
    /// Runs the due steps of each playing cutscene, ends those that are over and starts the next queued one
    /// once none plays. A cutscene a step starts gets its first steps in the next Update.
    /// </summary>
    void Update()
    {
        foreach (Playing running in playing.ToArray())
        {
            running.time += Time.deltaTime;
            Cutscene.Step[] steps = running.cutscene.steps;
            while (playing.Contains(running) && running.nextStep < steps.Length && steps[running.nextStep].time <= running.time)
                steps[running.nextStep++].Run();
            if (playing.Contains(running) && running.nextStep >= steps.Length && running.time >= running.cutscene.length)
            {
                playing.Remove(running);
                LastCutsceneTime = Time.time;
            }
        }
        if (playing.Count == 0 && queue.Count > 0)
            PlayCutscene(queue.Dequeue());
    }

    private Cutscene Find(int id)
    {
        foreach (Cutscene cutscene in cutscenes)
            if (cutscene.id == id)
                return cutscene;
        return new Cutscene { id = id };
    }
}
