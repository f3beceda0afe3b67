/*
 * A serializable pair that attaches a name to an EnemyRig so both can be set in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class EnemyKeyValue
{
    public string name;
    public EnemyRig rig;
}
