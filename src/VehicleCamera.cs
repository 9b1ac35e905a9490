using UnityStandardAssets.Utility;

/// <summary>
/// The camera that follows the chosen car through target; SmoothFollow already does that.
/// </summary>
public class VehicleCamera : SmoothFollow
{
}
