/*
 * Holds shared constant vectors, a quaternion and cached WaitForSeconds objects so that other code
 * can reuse fixed values. Coroutines can yield the same WaitForSeconds object repeatedly instead
 * of creating a new one each time. Because the fields are static readonly, they cannot be
 * reassigned. Vector3 and Quaternion are structs, so each caller gets its own copy and changing
 * that copy leaves the shared value untouched. The class derives from MonoBehaviour, but only its
 * static members are declared.
 */
using UnityEngine;

public class PV : MonoBehaviour
{
    //Vector2
    public static readonly Vector2 V_0_0 = new Vector2(0, 0);
    /// <summary>
    /// Vector names spell out their components, with M for a minus sign and P for a decimal point.
    /// For example, V_0_M55_0 is (0, -55, 0) and V_1_P25_1 is (1, 0.25, 1).
    /// </summary>
    public static readonly Vector2 V_1_1 = new Vector2(1, 1);

    //Vector3
    public static readonly Vector3 V_0_0_0 = new Vector3(0f, 0f, 0f);
    public static readonly Vector3 V_1_1_1 = new Vector3(1f, 1f, 1f);
    public static readonly Vector3 FORWARD = new Vector3(0f, 0f, 1f);
    public static readonly Vector3 UP = new Vector3(0f, 1f, 0f);
    public static readonly Vector3 RIGHT = new Vector3(1f, 0f, 0f);
    public static readonly Vector3 BACK = new Vector3(0f, 0f, -1f);
    public static readonly Vector3 DOWN = new Vector3(0f, -1f, 0f);
    public static readonly Vector3 LEFT = new Vector3(-1f, 0f, 0f);
    public static readonly Vector3 V_0_90_0 = new Vector3(0f, 90f, 0f);
    public static readonly Vector3 V_0_M90_0 = new Vector3(0f, -90f, 0f);
    public static readonly Vector3 V_0_180_0 = new Vector3(0f, 180f, 0f);
    public static readonly Vector3 V_0_M55_0 = new Vector3(0f, -55f, 0f);
    public static readonly Vector3 V_0_0_10 = new Vector3(0f, 0f, 10f);
    public static readonly Vector3 V_0_0_M10 = new Vector3(0f, 0f, -10f);
    public static readonly Vector3 V_0_0_270 = new Vector3(0f, 0f, 270f);
    public static readonly Vector3 V_0_M250_0 = new Vector3(0f, -250f, 0f);
    public static readonly Vector3 V_0_50_0 = new Vector3(0f, 50f, 0f);
    public static readonly Vector3 V_1_P25_1 = new Vector3(1f, 0.25f, 1f);
    public static readonly Vector3 V_1P5_1P5_1P5 = new Vector3(1.5f, 1.5f, 1.5f);
    public static readonly Vector3 V_0_1_1 = new Vector3(0f, 1f, 1f);
    public static readonly Vector3 V_30_0_0 = new Vector3(30f, 0f, 0f);
    public static readonly Vector3 V_1_P75_1 = new Vector3(1f, 0.75f, 1f);
    /// <summary>
    /// These values are used as given, so other code that depends on them changes if they are
    /// edited.
    /// </summary>
    public static readonly Vector3 BALL_INITIAL_POSITION = new Vector3(0.182206f, 0.1822061f, 0.1822061f);
    public static readonly Vector3 BALL_SQUEEZE_POSITION = new Vector3(0.1548751f, 0.1548752f, 0.1548752f);
    public static readonly Vector3 BALL_SPAWN_POSITION = new Vector3(-0.311f, 2.07f, 0.855f);
    public static readonly Vector3 CHARACTER_SPAWN_POSITION = new Vector3(-0.311f, 1.9f, 0.855f);
    /// <summary>
    /// The same value is set on all three axes.
    /// </summary>
    public static readonly Vector3 V_2P77 = new Vector3(2.772306f, 2.772306f, 2.772306f);
    public static readonly Vector3 V_1P3_1P3_1P3 = new Vector3(1.3f, 1.3f, 1.3f);
    public static readonly Vector3 CAMERA_DOWN_POSITION = new Vector3(-7.97f, 3.44f, -5.04f);

    //WaitForSecound
    public static readonly WaitForSeconds W_P01 = new WaitForSeconds(0.01f);
    public static readonly WaitForSeconds W_P2 = new WaitForSeconds(0.2f);
    public static readonly WaitForSeconds W_P3 = new WaitForSeconds(0.3f);
    public static readonly WaitForSeconds W_P4 = new WaitForSeconds(0.4f);
    public static readonly WaitForSeconds W_P5 = new WaitForSeconds(0.5f);
    public static readonly WaitForSeconds W_1 = new WaitForSeconds(1f);
    public static readonly WaitForSeconds W_1P5 = new WaitForSeconds(1.5f);

    //Quaternion
    public static readonly Quaternion QUATERNION_IDENTITY = Quaternion.identity;
}
