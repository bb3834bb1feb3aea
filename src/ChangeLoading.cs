/*
 * Shows or hides its own GameObject; Show invokes the optional completion callback right after
 * activating it.
 */
using UnityEngine;

public class ChangeLoading : MonoBehaviour
{

    public void Show(DelegateConstant.OnCompleteHandler complete)
    {
        UT_Helper.SetActive(gameObject, true);
        if (complete != null)
            complete();
    }

    public void Close()
    {
        UT_Helper.SetActive(gameObject, false);
    }
}
