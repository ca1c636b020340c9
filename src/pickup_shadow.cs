using UnityEngine;

/// <summary>
/// A shadow pickup: counts nothing.
/// </summary>
[System.Serializable]
public class pickup_shadow : pickup<pickup_shadow>
{
}
