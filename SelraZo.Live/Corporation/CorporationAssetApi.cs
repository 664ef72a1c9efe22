/*
 * Reuses AssetApi unchanged and overrides only the relative request path, pointing it at the
 * corporation asset list.
 */
using SelraZo.Live.Utility;

namespace SelraZo.Live.Corporation
{
	public class CorporationAssetApi : AssetApi
	{
		protected override string RelativePath
		{
			get
			{
				return "/corp/AssetList.xml.aspx";
			}
		}
	}
}
