/*
 * Holds an area's scene id, with areaNumber as its enum value, and on Awake hands its character
 * animators to EventManager listeners.
 */
using System.Collections.Generic;
using UnityEngine;

public class AreaParameters : MonoBehaviour
{
    public Scenes sceneName;

    [HideInInspector]
    public int areaNumber;
    public GameObject areaMapGlow;
    public List<Animator> characterAnimators;

    void Awake()
    {
        areaNumber = (int)sceneName;
        EventManager.RaiseSendCharacterAnimators(characterAnimators);
    }
}
