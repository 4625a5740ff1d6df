/*
 * Holds a terrain identifier string set on a component.
 */
using UnityEngine;
public class EasyRoads3DTerrainID : MonoBehaviour
{
	public string terrainid;
}
