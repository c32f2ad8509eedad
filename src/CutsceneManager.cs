using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the room's cutscenes by id, one at a time. PlayCutscene starts one at once, cutting off the one
/// playing; QueueCutscene waits for the queue. Steps due at the start run inside the starting call, later
/// ones in Update; a cutscene ends once its length has passed, and the next queued one starts. An id the
/// room has not registered plays as an empty cutscene.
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

    private Cutscene current;
    private float currentTime;
    private int nextStep;
    private readonly Queue<int> queue = new Queue<int>();

    /// <summary>
    /// Time.time of the last start or end of a cutscene.
    /// </summary>
    public float LastCutsceneTime { get; private set; } = float.NegativeInfinity;

    /// <summary>
    /// True from a cutscene's start until the last queued one has ended.
    /// </summary>
    public bool IsPlaying
    {
        get { return current != null; }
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
        Begin(Find(id));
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
        if ((current != null && current.id == id) || queue.Contains(id))
            return;
        Cutscene cutscene = Find(id);
        if (cutscene.condition >= 0 && AdventureScene.Instance.Evaluator.EvaluateExpression(cutscene.condition) == 0)
            return;
        Begin(cutscene);
    }

    public void QueueCutscene(int id)
    {
        if (current == null)
            PlayCutscene(id);
        else
            queue.Enqueue(id);
    }

    /// <summary>
    /// Stops the playing cutscene and drops the queue; nothing happens when idle.
    /// </summary>
    public void StopCutscene()
    {
        if (current == null && queue.Count == 0)
            return;
        current = null;
        queue.Clear();
        LastCutsceneTime = Time.time;
    }

    public void SetLastCutsceneTime()
    {
        LastCutsceneTime = Time.time;
    }

    void Update()
    {
        if (current == null)
            return;
        currentTime += Time.deltaTime;
        RunSteps();
        while (current != null && nextStep >= current.steps.Length && currentTime >= current.length)
        {
            current = null;
            LastCutsceneTime = Time.time;
            if (queue.Count > 0)
                Begin(Find(queue.Dequeue()));
        }
    }

    private void Begin(Cutscene cutscene)
    {
        current = cutscene;
        currentTime = 0f;
        nextStep = 0;
        LastCutsceneTime = Time.time;
        RunSteps();
    }

    /// <summary>
    /// Runs the due steps; stops when a step has started another cutscene.
    /// </summary>
    private void RunSteps()
    {
        Cutscene running = current;
        while (current == running && nextStep < running.steps.Length && running.steps[nextStep].time <= currentTime)
            running.steps[nextStep++].Run();
    }

    private Cutscene Find(int id)
    {
        foreach (Cutscene cutscene in cutscenes)
            if (cutscene.id == id)
                return cutscene;
        return new Cutscene { id = id };
    }
}
