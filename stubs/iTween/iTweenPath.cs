// Replacement for iTween's path component, written from Scene2's calls; not iTween's code.
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
    public string pathName = "";
    public Vector3[] nodes;

    // The nodes of the active path of that name; null when there is none.
    public static Vector3[] GetPath(string requestedName)
    {
        foreach (GameObject go in Player.objects)
        {
            iTweenPath path = go.activeInHierarchy ? go.GetComponent<iTweenPath>() : null;
            if (path != null && path.enabled && path.pathName == requestedName) return (Vector3[])path.nodes.Clone();
        }
        return null;
    }
}
