namespace Soomla.Store.Example
{
	/// <summary>
	/// The game's store assets, handed to SoomlaStore.Initialize by ExampleWindow.
	/// </summary>
	public class ExampleAssets : IStoreAssets
	{
	}
}
