using System;
using UnityEngine;

public class UIPage : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        SendMessage("OnUIEnable", SendMessageOptions.DontRequireReceiver);
    }

    public void Hide(Action<bool> isFinished=null)
    {
        SendMessage("OnUIDisabling",isFinished, SendMessageOptions.DontRequireReceiver);
    }

    
}
