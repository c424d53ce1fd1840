using UnityEngine;

/// <summary>
/// Draws the prefab's bounds in the editor at this position.
/// </summary>
public class PrefabGenerator : MonoBehaviour {

    public GameObject prefabToGenerate;

    public GameObject prefab
    {
        get { return prefabToGenerate; }
    }

    void OnDrawGizmos()
    {
        // Nothing is drawn when no prefab is assigned or it has no IGeneratable component.
        if(prefabToGenerate == null) return;
        IGeneratable generatable = prefabToGenerate.GetComponent(typeof(IGeneratable)) as IGeneratable;

        if(generatable != null)
        {
            Gizmos.color = generatable.color;

            // The cube is placed at the position minus the anchor, sized by bounds.
            Gizmos.DrawCube(transform.position - generatable.anchor, generatable.bounds);
        }
    }
}
