// Stands in for the scene "Level" (Unity's scene files are not part of these sources) and for the
// player who plays it.
using System;
using UnityEngine;

/// <summary>
/// The level and its player.
/// </summary>
public static class Level
{
  public static void Load()
  {
    var player = new GameObject("Player");
    player.tag = "Player";
    player.AddComponent<CharacterMotor>();
    player.AddComponent<FPSInputController>();
    new GameObject("Spawner").AddComponent<Spawner>();
    new GameObject("CurrentTaskLabel").AddComponent<UILabel>();
    var menu = new GameObject("Menu").AddComponent<MenuManager>();
    menu.timeLabel = new GameObject("TimeLabel").AddComponent<UILabel>().gameObject;
    menu.taskDonePanel = new GameObject("TaskDonePanel");
    menu.taskDonePanel.SetActive(false);
    menu.taskFailedPanel = new GameObject("TaskFailedPanel");
    menu.taskFailedPanel.SetActive(false);
  }

  static void Main()
  {
    // Frame looks the pending level name up in this table, so Load must be registered before
    // LoadLevel, which only records the name.
    Application.levels["Level"] = Load;
    Application.LoadLevel("Level");
    // A zero-length frame builds the scene and runs every script's Start and first Update without
    // moving game time.
    Application.Frame(0);
    string line;
    while ((line = Console.ReadLine()) != null)
    {
      // Taken before the command runs; kill clicks the first Enemy in scene order, and does
      // nothing when none has spawned yet.
      var enemy = GameObject.FindGameObjectWithTag("Enemy");
      if (line.StartsWith("wait "))
      {
        // For example, "wait 2" runs 2 × 30 = 60 frames of 1/30 s, two seconds of game time at
        // timeScale 1.
        for (var i = 0; i < float.Parse(line.Substring(5)) * 30; i++)
        {
          Application.Frame(1f / 30);
        }
      }
      if (line == "kill" && enemy != null)
      {
        enemy.SendMessage("OnMouseDown");
      }
      if (line == "next" && Shown("TaskDonePanel"))
      {
        GameObject.Find("Menu").SendMessage("ProcessNextLevelButton");
      }
      if (line == "new" && Shown("TaskFailedPanel"))
      {
        GameObject.Find("Menu").SendMessage("ProcessNewGameButton");
      }
      // Every line, even an unknown one, advances one more frame, so the printed labels show the
      // state after the command.
      Application.Frame(1f / 30);
      Console.WriteLine(GameObject.Find("TimeLabel").GetComponent<UILabel>().text + "  " + GameObject.Find("CurrentTaskLabel").GetComponent<UILabel>().text + (Shown("TaskDonePanel") ? "  TASK DONE" : "") + (Shown("TaskFailedPanel") ? "  TASK FAILED" : ""));
    }
  }

  static bool Shown(string panel)
  {
    return GameObject.Find(panel).activeSelf;
  }
}
