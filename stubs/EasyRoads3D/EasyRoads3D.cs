// Stand-in for the EasyRoads3D road tool: Switch_Cam only imports its namespace, which must hold a type.
namespace EasyRoads3D
{
    internal static class RoadTool
    {
    }
}
