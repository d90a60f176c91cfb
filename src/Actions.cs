/// <summary>
/// The callbacks the menus hand around, named by what they return and take.
/// </summary>
public static class Actions {
	public delegate void VoidVoid();
	public delegate bool BoolVoid();
	public delegate void VoidFloat(float f);
}
