/*
 * Scene view of a block, holding an untyped model and a fire position.
 */
using UnityEngine;

public class ViewBlock : MonoBehaviour
{
    public object MyModel;
    public Transform firePos;
}
