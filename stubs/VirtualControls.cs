// Stand-in for the virtual-controls test controller: keeps the move speed it is sent as text.
using UnityEngine;

public class VCSuiteTest : MonoBehaviour
{
    public float speed;

    void moveSpeed(string value)
    {
        speed = float.Parse(value);
    }
}
