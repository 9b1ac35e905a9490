/*
 * A MonoBehaviour with no members of its own; it adds only its type.
 */
using UnityEngine;

public class Arrow : MonoBehaviour
{
}
