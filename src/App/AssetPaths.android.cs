/*
 * Holds the resource name of the default layout JSON asset.
 */
namespace App
{
	public class AssetPaths
	{
		public const string DefaultLayoutAssetPath = "App.Assets.DefaultLayout.json";
	}
}
