/*
 * Wraps calls into Java classes under the game's package: each static method builds an
 * AndroidJavaClass and calls a static Java method to quit, check or request a permission, or show
 * an alert. Answers come back through the underscore methods, which raise the static permission
 * events or run the callbacks stored by the last dialog call.
 */
using UnityEngine;
using System;

public class AndroidNativeActivity : MonoBehaviour
	{
	private const string UNITY_PACKAGE_NAME = "com.ralvetro.game";
	public static AndroidNativeActivity Instance;
	public delegate void Permission(string permission);

	public static event Permission OnPermissionGranted;

	public static event Permission OnPermissionDeniedOnce;

	public static event Permission OnPermissionDeniedForever;

	/// <summary>
	/// Keeps the first instance and gives its GameObject a fixed name; any later copy destroys its
	/// own GameObject.
	/// </summary>
	void Awake()
		{
		if(Instance == null)
			{
			Instance = this;
			gameObject.name = "AndroidNativeActivity";
			}
		else
			{
			Destroy(gameObject);
			}
		}

	/// <summary>
	///  Quits the application through the native player activity
	/// </summary>
	public static void QuitApplication()
		{
		AndroidJavaClass UnityPlayerActivity = new AndroidJavaClass(UNITY_PACKAGE_NAME + ".ExtendedUnityPlayerActivity");
		UnityPlayerActivity.CallStatic("quitApplication");
		}

	public static bool IsPermitted(AndroidPermission permission)
		{
		AndroidJavaClass Permission = new AndroidJavaClass(UNITY_PACKAGE_NAME + ".Permission");
		return Permission.CallStatic<bool>("hasPermission", GetPermissionString(permission));
		}

	public static bool IsPermissionDeniedForever(AndroidPermission permission)
		{
		AndroidJavaClass Permission = new AndroidJavaClass(UNITY_PACKAGE_NAME + ".Permission");
		return Permission.CallStatic<bool>("isPermissionDeniedForever", GetPermissionString(permission));
		}

	public static void RequestPermission(AndroidPermission permission)
		{
		AndroidJavaClass Permission = new AndroidJavaClass(UNITY_PACKAGE_NAME + ".Permission");
		Permission.CallStatic("requestPermission", GetPermissionString(permission));
		}

	/// <summary>
	/// Prefixes the enum member's name, so each member must be spelled exactly like the Android
	/// permission constant's suffix, case included.
	/// </summary>
	public static string GetPermissionString(AndroidPermission permission)
		{
		return "android.permission." + permission.ToString();
		}

	/// <summary>
	/// The null check covers the case where nothing has subscribed, since raising a null event
	/// would throw.
	/// </summary>
	void _OnPermissionGranted(String permission)
		{
		if(OnPermissionGranted != null)
			{
			OnPermissionGranted(permission);
			}
		}

	void _OnPermissionDeniedOnce(String permission)
		{
		if(OnPermissionDeniedOnce != null)
			{
			OnPermissionDeniedOnce(permission);
			}
		}

	void _OnPermissionDeniedForever(String permission)
		{
		if(OnPermissionDeniedForever != null)
			{
			OnPermissionDeniedForever(permission);
			}
		}

	/// <summary>
	/// Static and overwritten by every ShowAndroidAlertDialog call, so a click only runs the
	/// callbacks of the most recent dialog.
	/// </summary>
	private static Action positiveAction; // Signature Void Action (no parameter, return void)
	private static Action negativeAction; // Signature Void Action (no parameter, return void)
	public static void ShowAndroidAlertDialog(string title, string message, string positiveButtonText, string negativeButtonText, Action positiveCallback = null, Action negativeCallback = null)
		{
		positiveAction = positiveCallback;
		negativeAction = negativeCallback;
		AndroidJavaClass Alert = new AndroidJavaClass(UNITY_PACKAGE_NAME + ".AlertBox");
		Alert.CallStatic("showAlertDialog", title, message, positiveButtonText, negativeButtonText);
		}

	// Receiver for Positive Button Action on Android Alert Dialog
	void _OnClickPositiveButton()
		{
		// Callbacks default to null, so a click on a button given no callback does nothing here.
		if(positiveAction != null)
			{
			positiveAction();
			}
		}

	// Receiver for Negative Button Action on Android Alert Dialog
	void _OnClickNegativeButton()
		{
		if(negativeAction != null)
			{
			negativeAction();
			}
		}
	}
