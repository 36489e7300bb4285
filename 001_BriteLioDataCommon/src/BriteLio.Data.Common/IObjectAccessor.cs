namespace BriteLio.Data.Common
{
	/// <summary>
	/// Gets and sets the properties of an object by name.
	/// </summary>
	public interface IObjectAccessor
	{
		object GetValue(object target, string name);
		void SetValue(object target, string name, object value);
	}
}
