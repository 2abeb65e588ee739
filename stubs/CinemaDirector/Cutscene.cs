// Replacement for the CinemaDirector plug-in's cutscene: a timeline of track groups (its child
// objects) whose running time advances with the frames while it plays. It plays, pauses, resumes,
// stops and skips, loops when IsLooping, and fires CutsceneFinished when it ends or is stopped.
using System;
using UnityEngine;

namespace CinemaDirector
{
    public enum CutsceneState { Inactive, Playing, PreviewPlaying, Scrubbing, Paused }

    /// <summary>A group of tracks on a child object of the cutscene.</summary>
    public class TrackGroup : MonoBehaviour { }

    /// <summary>The group that holds the cutscene's camera and global tracks.</summary>
    public class DirectorGroup : TrackGroup { }

    public class Cutscene : MonoBehaviour
    {
        TrackGroup[] m_Optimized;

        public float Duration = 30f;
        public bool CanOptimize = true;
        public bool IsSkippable = true;
        public bool IsLooping;
        public CutsceneState State { get; private set; }
        public float RunningTime { get; set; }
        public TrackGroup[] TrackGroups { get { return GetTrackGroups(); } }
        public DirectorGroup DirectorGroup { get { return GetComponentInChildren<DirectorGroup>(); } }

        public event Action<Cutscene> CutsceneFinished;

        /// <summary>Keeps the track groups found now, when CanOptimize, until Refresh.</summary>
        public void Optimize() { if (CanOptimize) m_Optimized = GetComponentsInChildren<TrackGroup>(); }

        public void Refresh() { m_Optimized = null; }

        public TrackGroup[] GetTrackGroups() { return m_Optimized ?? GetComponentsInChildren<TrackGroup>(); }

        /// <summary>Starts from the beginning, or goes on from where it was paused.</summary>
        public void Play()
        {
            if (State == CutsceneState.Inactive) RunningTime = 0f;
            State = CutsceneState.Playing;
        }

        public void RePlay()
        {
            RunningTime = 0f;
            State = CutsceneState.Playing;
        }

        public void PreviewPlay()
        {
            if (State == CutsceneState.Inactive) RunningTime = 0f;
            State = CutsceneState.PreviewPlaying;
        }

        public void Pause() { if (State == CutsceneState.Playing || State == CutsceneState.PreviewPlaying) State = CutsceneState.Paused; }

        public void resume() { if (State == CutsceneState.Paused) State = CutsceneState.Playing; }

        /// <summary>Jumps to the end and finishes, if the cutscene may be skipped.</summary>
        public void Skip()
        {
            if (!IsSkippable || State == CutsceneState.Inactive) return;
            RunningTime = Duration;
            Stop();
        }

        public void Stop()
        {
            bool wasActive = State != CutsceneState.Inactive;
            State = CutsceneState.Inactive;
            RunningTime = 0f;
            if (wasActive && CutsceneFinished != null) CutsceneFinished(this);
        }

        /// <summary>Advances the running time; at the end it wraps round when looping, else it finishes.</summary>
        public void UpdateCutscene(float deltaTime)
        {
            RunningTime += deltaTime;
            if (RunningTime < Duration) return;
            if (IsLooping && Duration > 0f) RunningTime %= Duration;
            else Stop();
        }

        public void ScrubToTime(float newTime)
        {
            State = CutsceneState.Scrubbing;
            RunningTime = Mathf.Clamp(newTime, 0f, Duration);
        }

        public void SetRunningTime(float time) { RunningTime = Mathf.Clamp(time, 0f, Duration); }

        public void EnterPreviewMode() { if (State == CutsceneState.Inactive) State = CutsceneState.Paused; }

        public void ExitPreviewMode()
        {
            State = CutsceneState.Inactive;
            RunningTime = 0f;
        }

        void Update()
        {
            if (State == CutsceneState.Playing || State == CutsceneState.PreviewPlaying) UpdateCutscene(Time.deltaTime);
        }
    }
}
