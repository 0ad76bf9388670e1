public static class UtilParking {
	// Whole seconds as m:ss; below zero, 0:00.
	public static string FormatSeconds(float seconds){
		int whole = seconds < 0 ? 0 : (int)seconds;
		return whole / 60 + ":" + (whole % 60).ToString("00");
	}
}
