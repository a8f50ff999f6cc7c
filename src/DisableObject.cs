/*
 * Deactivates thisGameObject, then raises onAreaNameCompleted for its listeners.
 */
using UnityEngine;
using ObmeRia.BookOfRegrets.Data;

public class DisableObject : MonoBehaviour
{
    public GameObject thisGameObject;

    public void DisableAreaName()
    {
        thisGameObject.SetActive(false);

        EventManager.RaiseAreaNameCompleted();
    }
}
