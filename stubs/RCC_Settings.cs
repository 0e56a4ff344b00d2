// Stand-in for the car controller asset's settings: the shared instance and the two steering
// switches that the game sets.
public class RCC_Settings
{
	public static readonly RCC_Settings Instance = new RCC_Settings();
	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
