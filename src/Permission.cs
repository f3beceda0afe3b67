/*
 * Checks Android write-storage permission before sharing the game, and shares whatever the
 * outcome. OpenPermissionPopup shows a dialog when permission is missing: accepting requests the
 * permission, and declining shares at once. The permission result events route back through this
 * object. A grant or a permanent denial leads to Share, while a single denial reopens the dialog,
 * so the user stays in that loop until they grant or choose to share anyway. Handlers are attached
 * in OnEnable and removed in OnDisable, so results are only handled while the component is
 * enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class Permission : MonoBehaviour
{
    public static Permission Instance;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    private void OnEnable()
    {
        AndroidNativeActivity.OnPermissionGranted += OnPermissionGranted;
        AndroidNativeActivity.OnPermissionDeniedOnce += OnPermissionDenied;
        AndroidNativeActivity.OnPermissionDeniedForever += OnPermissionDeniedForever;
    }

    private void OnDisable()
    {
        AndroidNativeActivity.OnPermissionGranted -= OnPermissionGranted;
        AndroidNativeActivity.OnPermissionDeniedOnce -= OnPermissionDenied;
        AndroidNativeActivity.OnPermissionDeniedForever -= OnPermissionDeniedForever;
    }

    public void OpenPermissionPopup()
    {
        if (!AndroidNativeActivity.IsPermitted(AndroidPermission.WRITE_EXTERNAL_STORAGE))
        {
            string NO = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.share_anyway));
            string YES = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.accept));
            string TITLE = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.access_permission));
            string MESSAGE = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.needs_read_write));
            // The first callback runs on the accept button and the second on the share-anyway
            // button.
            AndroidNativeActivity.ShowAndroidAlertDialog(TITLE, MESSAGE, YES, NO, () => AskWritePermission(), () => Share());
        }
        else
        {
            Share();
        }
    }

    public void AskWritePermission()
    {
        // Checks again, so if permission is already granted it shares without a system request.
        if (!AndroidNativeActivity.IsPermitted(AndroidPermission.WRITE_EXTERNAL_STORAGE))
        {
            AndroidNativeActivity.RequestPermission(AndroidPermission.WRITE_EXTERNAL_STORAGE);
        }
        else
        {
            Share();
        }
    }

    private void OnPermissionGranted(string permission)
    {
        Share();
    }

    private void OnPermissionDenied(string permission)
    {
        OpenPermissionPopup();
    }

    private void OnPermissionDeniedForever(string permission)
    {
        Share();
    }

    public void Share()
    {
        string title = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.shared_title));
        string msg = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.download_this_amazing_game));
        // Shares a localized title and message through SocialService.
        SocialService.Instance.Share(title, msg);
    }
}
