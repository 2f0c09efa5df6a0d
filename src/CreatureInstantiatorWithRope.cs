/*
 * On Awake, spawns two creature prefabs at two markers, joins them with a distance joint and hands
 * the joint and both ends to a spawned rope. It then moves all three under the spawner's parent.
 */
using UnityEngine;

public class CreatureInstantiatorWithRope : MonoBehaviour {

    [SerializeField]
    private Transform _pos1,_pos2;
    [SerializeField]
    private Creature _prefabCreature1;
    [SerializeField]
    private Creature _prefabCreature2;
    [SerializeField]
    private Rope _prefabRope;
    [SerializeField]
    private float _distance = 4;

    private void Awake()
    {
        var creature1 = Instantiate(_prefabCreature1);
        var creature2 = Instantiate(_prefabCreature2);
        creature1.transform.position = _pos1.position;
        creature2.transform.position = _pos2.position;
        var rope = Instantiate(_prefabRope);

        DistanceJoint2D distanceJoint = creature1.gameObject.AddComponent<DistanceJoint2D>();
        // Max-distance-only lets the creatures come closer but not move farther apart than the
        // joint distance, like a rope; enableCollision keeps the two bodies colliding with each
        // other.
        distanceJoint.maxDistanceOnly = true;
        distanceJoint.enableCollision = true;
        distanceJoint.connectedBody = creature2.GetComponent<Rigidbody2D>();

        rope.joint = distanceJoint;
        rope.start = creature1.transform;
        rope.end = creature2.transform;

        creature1.transform.parent = transform.parent;
        creature2.transform.parent = transform.parent;
        rope.transform.parent = transform.parent;
    }

}
