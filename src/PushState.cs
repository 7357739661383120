/*
 * Pairs an IMGUI layout Begin call with its End call through IDisposable. A using block opens a
 * vertical, horizontal or area group on entry and closes it on exit, even when the body throws.
 * The static factories only choose which GUILayout Begin and End pair to bind.
 */
using System;
using UnityEngine;

public class PushState : IDisposable
{
    private Action _endAction;

    /// <summary>
    /// startAction runs at once inside the constructor, so the group is already open when the
    /// instance is returned. endAction is stored and run later.
    /// </summary>
    public PushState(Action startAction, Action endAction)
    {
        this._endAction = endAction;

        startAction();
    }

    #region Vertical Methods

    public static PushState Vertical(params GUILayoutOption[] options)
    {
        return new PushState(() => GUILayout.BeginVertical(options), GUILayout.EndVertical);
    }
    public static PushState Vertical(GUIStyle style, params GUILayoutOption[] options)
    {
        return new PushState(() => GUILayout.BeginVertical(style, options), GUILayout.EndVertical);
    }

    public static PushState Vertical(Texture texture, GUIStyle style, params GUILayoutOption[] options)
    {
        return new PushState(() => GUILayout.BeginVertical(texture, style, options), GUILayout.EndVertical);
    }

    public static PushState Vertical(string text, params GUILayoutOption[] options)
    {
        // The text overloads pass GUIStyle.none as the group style alongside the text.
        return new PushState(() => GUILayout.BeginVertical(text, GUIStyle.none, options), GUILayout.EndVertical);
    }

    #endregion Vertical Methods

    #region Horizontal Methods

    public static PushState Horizontal(params GUILayoutOption[] options)
    {
        return new PushState(() => GUILayout.BeginHorizontal(options), GUILayout.EndHorizontal);
    }

    public static PushState Horizontal(GUIStyle style, params GUILayoutOption[] options)
    {
        return new PushState(() => GUILayout.BeginHorizontal(style, options), GUILayout.EndHorizontal);
    }

    public static PushState Horizontal(Texture texture, GUIStyle style, params GUILayoutOption[] options)
    {
        return new PushState(() => GUILayout.BeginHorizontal(texture, style, options), GUILayout.EndHorizontal);
    }

    public static PushState Horizontal(string text, params GUILayoutOption[] options)
    {
        return new PushState(() => GUILayout.BeginHorizontal(text, GUIStyle.none, options), GUILayout.EndHorizontal);
    }

    #endregion Horizontal Methods

    #region Area Methods

    public static PushState Area(Rect rect)
    {
        // Area groups are placed at the given rect instead of flowing in the surrounding layout.
        return new PushState(() => GUILayout.BeginArea(rect), GUILayout.EndArea);
    }

    public static PushState Area(Rect rect, GUIStyle style)
    {
        return new PushState(() => GUILayout.BeginArea(rect, style), GUILayout.EndArea);
    }

    public static PushState Area(Rect rect, Texture texture)
    {
        return new PushState(() => GUILayout.BeginArea(rect, texture), GUILayout.EndArea);
    }

    public static PushState Area(Rect rect, Texture texture, GUIStyle style)
    {
        return new PushState(() => GUILayout.BeginArea(rect, texture, style), GUILayout.EndArea);
    }

    #endregion Area Methods

    #region Disposable Implementation

    /// <summary>
    /// Each call runs the end action again, so an instance must be disposed exactly once, which a
    /// using block does.
    /// </summary>
    public void Dispose()
    {
        _endAction();
    }

    #endregion Disposable Implementation
}
