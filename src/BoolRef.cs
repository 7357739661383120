/*
 * Wraps one bool in a class, so every holder of an instance sees changes.
 */
using UnityEngine;

public class BoolRef
{
	public BoolRef ()
	{
	}

    /// <summary>
    /// Starts false, because the constructor sets nothing.
    /// </summary>
    public bool Value { get; set; }
}
