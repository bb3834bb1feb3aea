/*
 * Bobs the arrow forever: local Y moves to 0 over 1 s, then to 50 over 1 s, then starts again from
 * the completion callback.
 */
using UnityEngine;
using DG.Tweening;

public class NewTipsXiangKuang : MonoBehaviour
{
    public Transform tranJianTou;

    // Start is called before the first frame update
    void Start()
    {
        JianTouAnim();
    }


    void JianTouAnim()
    {
        tranJianTou.DOLocalMoveY(0, 1.0f).OnComplete(() =>
        {
            tranJianTou.DOLocalMoveY(50, 1.0f).OnComplete(() =>
            {
                JianTouAnim();
            });
        });
    }
}
