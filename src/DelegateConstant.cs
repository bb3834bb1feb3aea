/*
 * Holds parameterless callback delegate types for completion and start notifications.
 */
using UnityEngine;

public class DelegateConstant : MonoBehaviour {
    public delegate void OnCompleteHandler();

    public delegate void OnStartHandler();
}
