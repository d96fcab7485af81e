using UnityEngine;
using System;

/// <summary>
/// The level's task: kill zombiesToKill zombies in timeForKill seconds of game time: 5 in 90 at
/// level 1, then 5 more in 30 more each level.
/// </summary>
public static class GamePlayTask
{
  public static int zombiesToKill;
  public static int killedZombies;
  public static float timeForKill;
  public static bool isTaskDone;
  public static bool isTaskFailed;
  static float startTime;

  public static void Init()
  {
    zombiesToKill = 0;
    timeForKill = 60;
    NextLevel();
  }

  public static void NextLevel()
  {
    zombiesToKill += 5;
    timeForKill += 30;
    killedZombies = 0;
    isTaskDone = false;
    isTaskFailed = false;
    startTime = Time.time;
  }

  public static TimeSpan checkCurrentTaskTime()
  {
    var spent = Time.time - startTime;
    if (spent >= timeForKill && !isTaskDone)
    {
      isTaskFailed = true;
    }
    return TimeSpan.FromSeconds(spent);
  }

  public static void ZombieKilled()
  {
    killedZombies++;
    isTaskDone = killedZombies >= zombiesToKill;
  }
}
