namespace SelraZo.Product
{
	/// <summary>Unspecified = 0; Online = 1; Power = 2; CPU = 3; Reinforce = 4</summary>
	[System.Serializable]
	public enum ControlTowerResourcePurpose : byte
	{
		/// <summary>
		/// The default is Unspecified (0) for any field left unset.
		/// </summary>
		Unspecified = 0, Online = 1, Power = 2, CPU = 3, Reinforce = 4
	}
}
