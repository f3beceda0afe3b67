/*
 * Shows the "vc" balance and the not-enough-currency feedback. UpdateCurrency cancels any running
 * count and starts a new one from the number already shown. It either jumps straight to the target
 * or counts to it over 0.5 s with a sound and an animation.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
public class UIPurchasePageCurrency : MonoBehaviour
{
    static UIPurchasePageCurrency Instance;

    public Text currencyText;
    public Animator notEnoughCurrency;
    public Animator increaseAnim;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public static void UpdateCurrency(int currency, bool isToAnimate = false)
    {
        if (Instance != null)
        {
            // Stopping earlier coroutines means only the latest target is shown. The start value
            // is parsed from the text, so the text must hold an integer or int.Parse throws.
            Instance.StopAllCoroutines();
            Instance.StartCoroutine(Instance.IncreaseCurrency(isToAnimate, int.Parse(Instance.currencyText.text), currency));
        }
    }
    IEnumerator IncreaseCurrency(bool isToAnimate,int currentValue,int targetValue)
    {
        increaseAnim.gameObject.SetActive(isToAnimate);
        increaseAnim.enabled = isToAnimate;
        if (isToAnimate)
        {
            SoundManager.Instance.PlaySound(SoundManager.Instance.coinCount);
            float t = 0;
            while (t < 1)
            {
                // t rises by deltaTime/0.5 and Mathf.Lerp clamps it, so the count ends on the
                // target. For example, counting from 100 to 75 shows 87 at the halfway point,
                // because the cast truncates 87.5.
                t += Time.deltaTime / 0.5f;
                Instance.currencyText.text = ((int)Mathf.Lerp(currentValue, targetValue, t)).ToString();
                yield return null;
            }
            
        }
        else
        {
            Instance.currencyText.text = targetValue.ToString();
        }
        increaseAnim.gameObject.SetActive(false);
        
    }

    public static void NotEnoughCurrency()
    {
        if (Instance != null)
        {
            SoundManager.Instance.PlaySound(SoundManager.Instance.notEnoughRuby);
            Instance.notEnoughCurrency.SetTrigger("NotEnoughCurrency");
        }
    }

   
}
