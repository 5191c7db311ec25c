// Stand-in for the EZCameraShake plug-in: Playerrespawn names its namespace and calls nothing of it.
namespace EZCameraShake
{
}
