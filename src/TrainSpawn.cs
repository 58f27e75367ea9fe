/*
 * When the object named "Player" enters, loads the "Prefab/Train/Train" prefab from Resources and
 * spawns one at EndPos each time.
 */
using UnityEngine;

public class TrainSpawn : MonoBehaviour
{
    public Transform EndPos;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "Player")
        {
           // Created as a child of EndPos to take its position, then moved under this trigger's
           // parent so it stays put if EndPos moves.
           GameObject go = Instantiate(Resources.Load<GameObject>("Prefab/Train/Train"),EndPos.transform);
           go.transform.SetParent(transform.parent);
        }
    }
}
