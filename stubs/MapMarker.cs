// Stand-in for the minimap's marker (MapMarker): whether it shows on the map.
using UnityEngine;

public class MapMarker : MonoBehaviour
{
    public bool isActive = true;
}
