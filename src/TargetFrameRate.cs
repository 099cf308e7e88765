/*
 * Caps the game at 50 rendered frames per second when this object wakes.
 */
using UnityEngine;

public class TargetFrameRate : MonoBehaviour
{
    void Awake()
    {
         Application.targetFrameRate = 50; 
    }
}
