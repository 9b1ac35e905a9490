/*
 * Resolution helpers that scale values laid out for a 960 by 640 screen to the current screen,
 * plus back-key and network checks.
 */
using UnityEngine;

public class Utils {

	public  Utils ()
	{


	}
	
	
	
	public static float getX(float valX)
	{
		float tempF;
		// Reduces to valX / 960 * Screen.width, so 480 on a 1920-wide screen gives 960; percX does
		// the same.
		tempF = (valX / 960.0f) * 100.0f;
		tempF = tempF/100.0f * Screen.width;
		return tempF;
	}	
	
	public static float getY(float valY)
	{
		float tempF;
		
		tempF = (valY / 640.0f) * 100.0f;
		tempF = (tempF/100.0f) * Screen.height;
		return tempF;
	}		
		

	public bool isBackKeyPressed ()
	{
		return Input.GetKeyDown (KeyCode.Escape);
	}		
		
	public static float percX(float valX)
	{
		float tempF;
		tempF = (valX / 960.0f) * 100.0f;
		tempF = (tempF/100.0f) * Screen.width;
		return tempF;
	}	
	public static float percY(float valY)
	{
		float tempF;
		
		tempF = (valY / 640.0f) * 100.0f;
		tempF = (tempF/100.0f) * Screen.height;
		return tempF;
	}	
	
	
	public static Vector3 getVector3(Vector3 vect)
	{
		
		// Scales x by (640/960) * (width/height), which is 1 on a 960 by 640 screen and about 1.19
		// on 1920 by 1080.
		vect.x*=640.0f/960.0f * Screen.width/Screen.height;

		return vect;
	}

	public static void makeMultiresObject(Transform obj)
	{
		float x = obj.localScale.x;
		
        float newX = x * 640.0f/960.0f *  Screen.width/Screen.height;
		obj.localScale = new Vector3(newX,obj.localScale.y,obj.localScale.z);
		
		float posX = obj.localPosition.x; 
		float posNewX = posX * 640.0f/960.0f *  Screen.width/Screen.height;
		obj.localPosition = new Vector3(posNewX,obj.localPosition.y,obj.localPosition.z);
	}	
	
	public static float getMultiObjectX(Transform obj)
	{
		
		float x = obj.localScale.x;
		
        float newX = x * 640.0f/960.0f *  Screen.width/Screen.height;
		
		return newX;
	}	
	
	public static float getMultiObjectY(Transform obj)
	{
		
		float y = obj.localScale.y;
		
		// Unlike the x helpers this uses 960/640, so on a 960 by 640 screen the factor is 2.25,
		// not 1.
		float newY = y * 960.0f/640.0f *  Screen.width/Screen.height;
		
		return newY;
	}

	public static float getMultiObjPosX(float x)
	{
		
		float posNewX = x * 640.0f/960.0f *  Screen.width/Screen.height;
		
		return posNewX;
		
	}

	public static bool isInternetConnected()
	{
		// True for carrier data or local network reachability, false when unreachable.
		return Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
			Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
	}
	

}
