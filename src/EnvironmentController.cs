/*
 * Picks a random environment at Start, applies its background colour and field sprite, and toggles
 * the audience animator's celebration flag. BallController reads fieldSize as the horizontal limit
 * for taps.
 */
using UnityEngine;

public class EnvironmentController : MonoBehaviour {
  public Camera cam;
  public SpriteRenderer fieldSR;
  public Enivronment[] environments;
  public Animator audianceAnim;
  public ParticleGroup celebrationParticles;

  public int index;
  public float fieldSize = 2.2f;

  private void Start()
  {
    index = Random.Range(0, environments.Length);
    cam.backgroundColor = environments[index].bgColor;
    fieldSR.sprite = environments[index].field;
  }

  public void StartAudienceCelebration()
  {
    audianceAnim.SetBool("isToCelebrate", true);
  }
  
  public void StopAudienceCelebration()
  {
    audianceAnim.SetBool("isToCelebrate",false);
  }

  [System.Serializable]
  public class Enivronment
  {
    public Sprite field;
    public Color bgColor;
  }
}
