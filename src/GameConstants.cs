/*
 * Static fields shared without an instance: two flags, two key strings, a store link and a vehicle
 * number starting at 1.
 */
using UnityEngine;

public class GameConstants : MonoBehaviour
{
	public static bool videoAdShown = false;
	
	public static bool gamePlayCompleted =false;
	
	public static string keyForLevel="fz_game_level";
	public static string rateUsUrl="https://itunes.apple.com/us/app/construction-simulator-build/idYOUR_APP_ID";
	public static int SelectedVehicle = 1;


	public static string keyForCar="Truck";

}
