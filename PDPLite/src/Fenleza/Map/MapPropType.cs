namespace Fenleza.Map {
	/// <summary>
	/// Типы свойств карты.
	/// </summary>
	public enum MapPropType {
		General, System
	}
}
