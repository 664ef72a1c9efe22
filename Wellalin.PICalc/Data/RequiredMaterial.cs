/*
 * Pairs a processed material and its quantity with a raw material and its quantity, plus the names
 * of planet types. The two icon properties resolve each product's icon to a file path through
 * IconHelper, which falls back when no usable icon exists.
 */
using SelraZo.Product;

namespace Wellalin.PICalc.Data
{
	internal class RequiredMaterial
	{
		public RequiredMaterial(ProductType processedMaterial, int processedQuantity, ProductType rawMaterial, int rawQuantity, string[]planets)
		{
			this.ProcessedMaterial = processedMaterial;
			this.ProcessedQuantity = processedQuantity;
			this.RawMaterial = rawMaterial;
			this.RawQuantity = rawQuantity;
			this.PlanetTypes = planets;
		}

		public ProductType ProcessedMaterial { get; set; }

		public int ProcessedQuantity { get; set; }

		public ProductType RawMaterial { get; set; }

		public int RawQuantity { get; set; }

		public string[] PlanetTypes { get; set; }

		public string ProcessedIcon
		{
			get
			{
				return IconHelper.GetIcon(ProcessedMaterial.Icon);
			}
		}


		public string RawIcon
		{
			get
			{
				return IconHelper.GetIcon(RawMaterial.Icon);
			}
		}
	}
}
