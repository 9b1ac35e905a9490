/*
 * Marks a key object with a type, which is bronze unless set otherwise.
 */
using UnityEngine;

public class Key : MonoBehaviour {
    public enum Key_type
    {
        gold,
        silver,
        bronze
    }

    public Key_type type = Key_type.bronze;
}
