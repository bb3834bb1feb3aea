using UnityEngine;

public class ChangeLoading : MonoBehaviour
{

    public void Show(DelegateConstant.OnCompleteHandler complete)
    {

    }

    public void Close()
    {

    }
}
