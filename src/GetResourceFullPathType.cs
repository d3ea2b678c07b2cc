/*
 * Resource location kinds: Invalid (0), InStreaming (1) or InPersistent (2).
 */
using UnityEngine;



public enum GetResourceFullPathType
{
    Invalid = 0,
    InStreaming = 1,
    InPersistent = 2
}
