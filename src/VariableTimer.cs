using System;
using GTA;

/// <summary>
/// A countdown in game milliseconds, used by the Timed_Section objectives. It runs from Start()
/// and can be lengthened or shortened while it runs.
/// </summary>
public class VariableTimer
{
    private int startTime;
    private int duration;
    private bool started;

    /// <summary>
    /// Creates a countdown of the given length in milliseconds. It counts only after Start().
    /// </summary>
    public VariableTimer(int milliseconds)
    {
        duration = milliseconds;
    }

    /// <summary>
    /// Starts the countdown at the current game time.
    /// </summary>
    public void Start()
    {
        startTime = Game.GameTime;
        started = true;
    }

    /// <summary>
    /// Gives the countdown more time.
    /// </summary>
    public void AddTime(int milliseconds)
    {
        duration += milliseconds;
    }

    /// <summary>
    /// Takes time off the countdown; the time left can go below zero.
    /// </summary>
    public void RemoveTime(int milliseconds)
    {
        duration -= milliseconds;
    }

    /// <summary>
    /// The milliseconds left; zero or less once the time is up. Before Start() it is the whole
    /// length.
    /// </summary>
    public int TimeLeft
    {
        get
        {
            if (!started)
            {
                return duration;
            }
            return duration - (Game.GameTime - startTime);
        }
    }
}
