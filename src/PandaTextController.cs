/*
 * Declares two callback types: one without arguments for completion, and one taking a float on
 * each update.
 */
using UnityEngine;
using UnityEngine.UI;

public delegate void CompleteEvent();
public delegate void UpdateEvent(float t);
