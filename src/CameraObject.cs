/*
 * Serializable wrapper for one GameObject, so Unity can save it.
 */
using UnityEngine;
[System.Serializable]
public class CameraObject
{
    public GameObject cam;
}
