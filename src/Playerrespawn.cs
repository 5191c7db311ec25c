using UnityEngine;
using EZCameraShake;

/// <summary>
/// Moves the player car to the spawn point closest to it.
/// </summary>
public class Playerrespawn : MonoBehaviour
{
	//array of space points where there should be a spawn point
	public Transform[] spawnPoints;
    private float currentMinDistance;
    private float currentDistance;
    private Transform curentSpawnPoint;
    private Transform playerCar;
	private Quaternion rotation;
    private Vector3 respawnPosition;

	void Start()
    {
        // Needs at least one spawn point and a tagged "Player" object in the scene.
        curentSpawnPoint = spawnPoints[0];
        playerCar = GameObject.FindWithTag("Player").transform;
    }

	//called when pressing target button 
    public void Respawn()
    {
        //loop through spawn and select a spawn point which is nearest to the vehicle 
        for (int i = 0; i < spawnPoints.Length; i++)
        {
            // The first point seeds the minimum; later ones replace it only when strictly closer,
            // so ties keep the earlier point.
            if (i == 0)
            {
                currentMinDistance = Vector3.Distance(spawnPoints[0].transform.position, playerCar.transform.position);
                curentSpawnPoint = spawnPoints[0];
            }
            else if (i > 0)
            {
                currentDistance = Vector3.Distance(spawnPoints[i].transform.position, playerCar.transform.position);
                if (currentDistance < currentMinDistance)
                {
                    currentMinDistance = currentDistance;
                    curentSpawnPoint = spawnPoints[i];
                }
            }
            // The car is moved on the last index, once every point has been compared; with a
            // single spawn point that is index 0.
            if (i == spawnPoints.Length - 1)
            {
                //selected spawn point will be set as a spawn point for vehicle
                respawnPosition = new Vector3(curentSpawnPoint.transform.position.x, curentSpawnPoint.transform.position.y + 1, curentSpawnPoint.transform.position.z);
                playerCar.transform.position = respawnPosition;
				rotation = Quaternion.Euler(curentSpawnPoint.transform.rotation.x, curentSpawnPoint.transform.rotation.y - 30, curentSpawnPoint.transform.rotation.z);
				playerCar.transform.rotation = rotation;
				// This overwrites the rotation set just above, so the car ends up with the
				// spawn point's own Euler angles.
				playerCar.eulerAngles = new Vector3 (curentSpawnPoint.eulerAngles.x,curentSpawnPoint.eulerAngles.y, curentSpawnPoint.eulerAngles.z);
            }
        }
    }
}
