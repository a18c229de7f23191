namespace ReqMoney
{
	/// <summary>
	/// Parameters of the run that the windows share.
	/// </summary>
	public static class ClassParameters
	{
		// The year whose tariffs are offered in the calculation.
		public static int YearRaschet = 0;
	}
}
