/*
 * Scene-wide registry of the game's controllers, filled in the inspector and reached through the
 * static self field.
 */
using UnityEngine;

public class Controllers : MonoBehaviour
{
    public static Controllers self;

    public GamePlayController gamePlayController;
    public CameraController camController;
    public BallController ballController;
    public EnemyController enemyController;
    public EnvironmentController environmentController;
    public ChallengeController challengeController;
    public TournamentController tournamentController;
    public CoinController coinController;
    public TutorialController tutorialController;

    private void Awake()
    {
        // Only the first instance registers; later ones leave self unchanged.
        if (self == null)
        {
            self = this;
        }
    }
}
