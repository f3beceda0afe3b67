/*
 * Runs a physics-driven prize wheel whose eight parts get alternating colours and integer values
 * parsed from sprite names. Rotate spins it by torque, a coroutine adds drag after 2 to 3 seconds,
 * and Update marks it stopped once velocity is near zero. The Hook forwards trigger events here:
 * entering a part clicks the hook, and staying in one after the stop grants that part's value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fortune : MonoBehaviour
	{
	private Dictionary<GameObject, int> partValue = new Dictionary<GameObject, int>();
	private Dictionary<GameObject, SpriteRenderer> partRendererKeyValue = new Dictionary<GameObject, SpriteRenderer>();

	public static Fortune Instance;
	public Color selectedColor;
	public Color cellColor1;
	public Color cellColor2;

	public Sprite[] valueSprites;

	private GameObject hook;
	private GameObject wheel;
	private Rigidbody wheelRb;
	private int colorSetIndex;

	private Vector3 zero = PV.V_0_0_0;

	private GameObject lastCollidedPart;
	private bool isToCheckWheel;
	public bool isStartedRotating;
	private float timeToCheckWheel;

	private System.Action<int> isFinished;
	private void Awake()
		{
		if(Instance == null)
			{
			Instance = this;
			}
		}
	void Start()
		{
		hook = transform.Find("Hook").gameObject;
		wheel = transform.Find("Wheel").gameObject;
		wheelRb = wheel.GetComponent<Rigidbody>();
		var wheelParts = wheel.transform.Find("WheelParts").gameObject;
		// Parts are named Part1 to Part8, so valueSprites needs at least eight entries; part i
		// uses valueSprites[i - 1].
		for(int i = 1; i < 9; i++)
			{
			var part = wheelParts.transform.Find("Part" + i).gameObject;
			SetBG(part);
			SetValue(part, i);
			}
		}

	private void SetBG(GameObject part)
		{
		// Cycles 0,1,0,1 across calls, so Part1 gets cellColor1, Part2 cellColor2, and so on
		// alternately.
		if(colorSetIndex > 1)
			{
			colorSetIndex = 0;
			}
		var sr = part.transform.Find("BgSprite").gameObject.GetComponent<SpriteRenderer>();
		sr.color = colorSetIndex == 0 ? cellColor1 : cellColor2;
		colorSetIndex++;
		partRendererKeyValue.Add(part, sr);
		}
	private void SetValue(GameObject part, int index)
		{
		SpriteRenderer sr = part.transform.Find("Value").gameObject.GetComponent<SpriteRenderer>();
		sr.sprite = valueSprites[index - 1];
		// The sprite's name must be an integer string; a sprite named "50" makes that part worth
		// 50, while a non-numeric name throws a FormatException.
		partValue.Add(part, System.Convert.ToInt32(valueSprites[index - 1].name));
		}

	public void Rotate(System.Action<int> isFinished)
		{
		UIFortune.Instance.rotateButton.SetActive(false);
		UIFortune.Instance.watchAdButton.SetActive(false);
		isStartedRotating = true;
		isToCheckWheel = false;
		timeToCheckWheel = 0;
		// Zero drag lets the torque spin the wheel freely until WaitToStop raises drag to 1.
		wheelRb.angularDrag = 0;
		wheelRb.AddTorque(Vector3.forward * 5000);
		StartCoroutine(WaitToStop());
		this.isFinished = isFinished;
		SoundManager.Instance.PlaySound(SoundManager.Instance.wheelRotation);
		}
	private IEnumerator WaitToStop()
		{
		yield return new WaitForSeconds(Random.Range(2f, 3f));
		wheelRb.angularDrag = 1;
		}

	void Update()
		{
		if(isStartedRotating)
			{
			timeToCheckWheel += Time.deltaTime;
			// Waiting a second before sampling velocity keeps the wheel from being read as stopped
			// before physics has applied the torque.
			if(timeToCheckWheel >= 1)
				{
				if(Mathf.Abs(wheelRb.angularVelocity.magnitude) <= 0.001f)
					{
					isToCheckWheel = true;
					}
				}
			}
		// Eases the hook back to zero rotation each frame; at 60 fps the blend factor is about
		// 0.17.
		hook.transform.localRotation = Quaternion.Slerp(hook.transform.localRotation, Quaternion.Euler(zero), Time.deltaTime / 0.1f);
		}

	public void OnColliderStay(Collider colliderInfo)
		{
		if(isToCheckWheel)
			{
			// Both flags are cleared first because OnTriggerStay keeps firing every physics step,
			// so the prize is granted once per spin.
			isStartedRotating = false;
			isToCheckWheel = false;
			var sr = partRendererKeyValue[colliderInfo.transform.parent.gameObject];
			var val = partValue[colliderInfo.transform.parent.gameObject];
			Store.Give("vc", val);
			AnalyticsService.ReportFortuneWheelPrize(val);

			UIFortune.Instance.rotateButton.SetActive(true);
			UIFortune.Instance.CheckWatchAdButton();
			SoundManager.Instance.PlaySound(SoundManager.Instance.wheelRotationFinish);
			StartCoroutine(_ChangeColors(sr, val));
			}
		}

	public void OnColliderEnter(Collider colliderInfo)
		{
		// Comparing with the last collider makes the hook click once per part entered.
		if(isStartedRotating && lastCollidedPart != colliderInfo.gameObject)
			{
			lastCollidedPart = colliderInfo.gameObject;
			hook.transform.localRotation = Quaternion.Euler(PV.V_0_0_M10);
			SoundManager.Instance.PlaySound(SoundManager.Instance.wheelRotationHook);
			}
		}
	/// <summary>
	/// Flashes the winning part four times with PV.W_P2 waits, restores its colour, then passes the
	/// value to the callback given to Rotate.
	/// </summary>
	private IEnumerator _ChangeColors(SpriteRenderer sr, int value)
		{
		SoundManager.Instance.PlaySound(SoundManager.Instance.wheelStopRotation);
		var initColor = sr.color;
		sr.color = selectedColor;
		yield return PV.W_P2;
		sr.color = initColor;

		yield return PV.W_P2;
		sr.color = selectedColor;
		yield return PV.W_P2;
		sr.color = initColor;

		yield return PV.W_P2;
		sr.color = selectedColor;
		yield return PV.W_P2;
		sr.color = initColor;

		yield return PV.W_P2;
		sr.color = selectedColor;
		yield return PV.W_P2;
		sr.color = initColor;
		isFinished(value);
		}
	}
