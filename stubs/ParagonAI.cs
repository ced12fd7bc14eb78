// Stand-in for the Paragon AI asset's BaseScript: only the movement speeds that EnemyControl sets.
using UnityEngine;

namespace ParagonAI
{
    public class BaseScript : MonoBehaviour
    {
        public float sprintSpeed, runSpeed, alertSpeed;
    }
}
