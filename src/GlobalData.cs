public class GlobalData
{
	//Default colour of each of the ten bikes; colour slots run 0 to 4 and every bike starts on slot 0
	public static int[] motoDefaultColorIndex = new int[10];
	
	//Whether the device is good enough to start with music on
	public static bool isGoodDevice = true;
}
