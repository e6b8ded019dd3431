/*
 * Copies the configured sorting layer name onto this object's Renderer at Start.
 */
using UnityEngine;

public class SetSortingLayer : BaseBehaviour
{
    public string sortingLayerName = "Default";

    protected override void Start()
    {
        base.Start();

        GetComponent<Renderer>().sortingLayerName = sortingLayerName;
    }
}
