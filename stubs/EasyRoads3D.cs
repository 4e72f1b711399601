// Stands in for the EasyRoads3D road tool: VehicleSelection names its namespace and uses nothing in it.
namespace EasyRoads3D { }
