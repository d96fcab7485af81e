// Stand-in for NGUI, which can't be had here.
using UnityEngine;

/// <summary>
/// A text label.
/// </summary>
public class UILabel : MonoBehaviour
{
  public string text;
}

/// <summary>
/// A panel of widgets.
/// </summary>
public class UIPanel : MonoBehaviour
{
}
