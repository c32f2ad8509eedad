using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Global sound service that lives across scenes. Clips are named "chapter/name" and loaded with
/// Resources.Load. One-shot sounds play on pooled SoundPlayers; a player returns to the pool when
/// its sound ends, so overlapping calls each get their own player.
/// </summary>
public class SoundSystem : MonoBehaviour
{
    /// <summary>
    /// Sfx is the sound-effects group; Custom takes the volume from SoundPlayer.customVolume.
    /// </summary>
    [System.Flags]
    public enum SoundPlayFlags
    {
        Sfx = 1,
        Custom = 2,
    }

    private static SoundSystem instance;

    private readonly List<SoundPlayer> players = new List<SoundPlayer>();
    private readonly List<SoundPlayer> freePlayers = new List<SoundPlayer>();

    /// <summary>
    /// Created on first use and kept across level loads; never null.
    /// </summary>
    public static SoundSystem Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject("SoundSystem");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<SoundSystem>();
            }
            return instance;
        }
    }

    /// <summary>
    /// Called on every menu load: stops the pooled sounds left from the previous scene, which puts
    /// every player back in the pool.
    /// </summary>
    public void OnInitialize()
    {
        for (int i = 0; i < players.Count; i++)
            players[i].Stop(false);
    }

    public void PlayAudioClip(SoundPlayFlags flags, string clipName)
    {
        SoundPlayer player = GetPlayer();
        player.SetPlayerParams(flags, clipName);
        player.Play();
    }

    /// <summary>
    /// Returns a player that is not playing, creating a new one when all are busy. The caller does
    /// not give it back: it rejoins the pool by itself when its sound finishes.
    /// </summary>
    public SoundPlayer GetPlayer()
    {
        SoundPlayer player;
        if (freePlayers.Count > 0)
        {
            player = freePlayers[freePlayers.Count - 1];
            freePlayers.RemoveAt(freePlayers.Count - 1);
            return player;
        }

        GameObject go = new GameObject("SoundPlayer" + players.Count);
        go.transform.parent = transform;
        AudioSource source = go.AddComponent<AudioSource>();
        player = go.AddComponent<SoundPlayer>();
        player.audioSource = source;
        player.Finished += OnPlayerFinished;
        players.Add(player);
        return player;
    }

    /// <summary>
    /// Resolves a clip name; an unknown name logs a warning and gives null, which plays nothing.
    /// </summary>
    internal AudioClip LoadClip(string clipName)
    {
        AudioClip clip = Resources.Load(clipName, typeof(AudioClip)) as AudioClip;
        if (clip == null)
            Debug.LogWarning("SoundSystem: no sound clip " + clipName);
        return clip;
    }

    private void OnPlayerFinished(SoundPlayer player)
    {
        if (!freePlayers.Contains(player))
            freePlayers.Add(player);
    }
}
