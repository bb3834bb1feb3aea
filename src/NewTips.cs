/*
 * Loops a pulse on the hand: shrink to 0.6 over 1 s, grow back over 0.25 s, then restart from the
 * completion callback.
 */
using UnityEngine;
using DG.Tweening;

public class NewTips : MonoBehaviour
{
    public Transform tranHandle;

    // Start is called before the first frame update
    void Start()
    {
        HandleAnim();
    }

    void HandleAnim()
    {
        tranHandle.DOScale(0.6f, 1.0f).OnComplete(() =>
        {
            tranHandle.DOScale(1.0f, 0.25f).OnComplete(() =>
            {
                HandleAnim();
            });
        });
    }
}
