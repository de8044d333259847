/*
 * Provides the NavMesh area indices for Road, Walkable, Building and Water. Each is looked up by
 * name on first read and cached in a nullable field.
 */
using UnityEngine;
using UnityEngine.AI;

public static class NavMeshLayer
{
    private static int? _road;
    public static int road
    {
        get
        {
			if(!_road.HasValue)
			{
				// GetAreaFromName returns -1 for an unknown name, and that -1 is cached like any
				// other result.
				_road=NavMesh.GetAreaFromName("Road");
			}
			return _road.Value;
		}
    }
    private static int? _walkable;
    public static int walkable
    {
        get
        {
			if(!_walkable.HasValue)
			{
				_walkable=NavMesh.GetAreaFromName("Walkable");
			}
			return _walkable.Value;
		}
    }
    private static int? _building;
    public static int building
    {
        get
        {
			if(!_building.HasValue)
			{
				_building=NavMesh.GetAreaFromName("Building");
			}
			return _building.Value;
		}
    }
    private static int? _water;
    public static int water
    {
        get
        {
			if(!_water.HasValue)
			{
				_water=NavMesh.GetAreaFromName("Water");
			}
			return _water.Value;
		}
    }
}
