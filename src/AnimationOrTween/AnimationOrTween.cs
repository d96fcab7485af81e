using UnityEngine;

namespace AnimationOrTween
{
/// <summary>
/// Events that can start an animation or tween; the True/False variants match only one state of the
/// event.
/// </summary>
public enum Trigger
{
  OnClick,
  OnHover,
  OnPress,
  OnHoverTrue,
  OnHoverFalse,
  OnPressTrue,
  OnPressFalse,
  OnActivate,
  OnActivateTrue,
  OnActivateFalse,
  OnDoubleClick,
  OnSelect,
  OnSelectTrue,
  OnSelectFalse,
}

/// <summary>
/// Which direction to play the animation in.
/// </summary>

public enum Direction
{
  /// <summary>
  /// Values are signed so they can serve as a play direction sign.
  /// </summary>
  Reverse = -1,
  Toggle = 0,
  Forward = 1,
}

/// <summary>
/// What to do when the animation is enabled.
/// </summary>

public enum EnableCondition
{
  DoNothing = 0,
  EnableThenPlay = 1,
}

/// <summary>
/// What to do when the animation finishes.
/// </summary>

public enum DisableCondition
{
  /// <summary>
  /// Signs line up with Direction: disable after playing Reverse (-1) or Forward (1).
  /// </summary>
  DisableAfterReverse = -1,
  DoNotDisable = 0,
  DisableAfterForward = 1,
}
}
