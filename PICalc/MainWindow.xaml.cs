using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

using System.IO;
using System.ComponentModel;
using System.Collections.ObjectModel;

using SelraZo;
using SelraZo.Planetary;

using SelraZo.Live.Market;

namespace PICalc
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Static so the node classes can query market groups while they are being built.
		/// </summary>
		internal static DataCore EveData;
		private EveCentralMarketApi eveCentral;

		/// <summary>
		/// An icon path is this prefix + icon file + IconExt, under the executable's folder.
		/// </summary>
		internal static readonly String IconPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\icons\\icon";
		internal static readonly String IconExt = ".png";

		private List<object> schematics;

		/// <summary>
		/// required maps product names to quantities, and requiredRaw does the same for raw
		/// materials. Keys are names, so equal names merge.
		/// </summary>
		private Dictionary<String, int> required;
		private Dictionary<String, int> requiredRaw;
		/// <summary>
		/// Top-level nodes: one for a schematic, or one per material for a structure.
		/// </summary>
		private ObservableCollection<PISchematic> results;

		public MainWindow()
		{
			InitializeComponent();

			schematics = new List<object>();
			required = new Dictionary<string, int>();
			requiredRaw = new Dictionary<string, int>();
			results = new ObservableCollection<PISchematic>();

			EveData = new SelraZo.DataCore();
			SelraZo.DataReader utcData = new SelraZo.StaticDataDataReader(EveData);
			utcData.Read((SelraZo.DataTypes)1106);
			
			eveCentral = new SelraZo.Live.Market.EveCentralMarketApi(EveData);

			lblTotal.Content = "";
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			PISchematic defaultItem = null;

			// Build a list of all PI schematics
			foreach (Schematic schematic in EveData.Schematics)
			{
				try
				{
					if (schematic.Output[0].Type.MarketGroup.Name == "Advanced Commodities")
					{
						PISchematic pis = new PISchematic(schematic);
						schematics.Add(pis);

						// The first advanced commodity found becomes the initial selection.
						if (defaultItem == null)
						{
							defaultItem = pis;
						}
					}
				}
				catch (NullReferenceException) { }	// Skip schematics without a market group
			}

			// Divides the commodities from the structure groups in the picker.
			schematics.Add(new Separator());

			foreach (SelraZo.Product.MarketGroup group in EveData.MarketGroups)
			{
				// Only the direct children of these two groups are added here. MarketGroup
				// recurses below them.
				if (group.Name == "Starbase Structures" || group.Name == "Sovereignty Structures")
				{
					var marketGroups = EveData.GetMarketGroupChildren(group);

					foreach (SelraZo.Product.MarketGroup marketGroup in marketGroups)
					{
						schematics.Add(new MarketGroup(marketGroup));
					}
				}
			}

			treeSchematics.ItemsSource = schematics;
				
			btnSchematics.Content = defaultItem;

			// Default raw quantity
			this.txtQuantity.Text = "1";

			// Bind to the source
			treeComponents.ItemsSource = results;
			// A dictionary raises no change events, so every update needs Items.Refresh.
			lstMaterials.ItemsSource = required;
		}

		#region Calculation
		private void btnCalculate_Click(object sender, RoutedEventArgs e)
		{
			// All three collections are cleared so repeated runs don't accumulate.
			results.Clear();
			required.Clear();
			requiredRaw.Clear();

			int quantity;

			// Get the Quantity
			if (!int.TryParse(this.txtQuantity.Text, out quantity))
			{
				// Text that doesn't parse becomes 1. Zero or negative values parse, and then
				// Calculate adds nothing.
				quantity = 1;
				txtQuantity.Text = "1";
			}

			if (btnSchematics.Content is POSStructure)
			{
				// If it's a POS structure we handle it differently
				POSStructure postItem = btnSchematics.Content as POSStructure;

				foreach (SelraZo.Product.ActivityUsage structComponent in postItem.Materials)
				{
					Schematic sc = FindSchematic(structComponent.RequiredType);

					// Structure count × material count per structure, e.g. 2 × 8 = 16. A material
					// with no schematic gives null, which Calculate ignores.
					Calculate(sc, quantity * (int)structComponent.Quantity);
				}
			}
			else if (btnSchematics.Content is PISchematic)
			{
				PISchematic workItem = btnSchematics.Content as PISchematic;
				Calculate(workItem.Schematic, quantity);
			}

			// Shows the time now. The total is shown again once prices arrive.
			ShowTotal();

			// Handle fetching values
			if (chkShowValue.IsChecked.Value)
			{
				proEveMetrics.Visibility = System.Windows.Visibility.Visible;
				proEveMetrics.IsIndeterminate = true;
				vbEveMetrics.Visibility = System.Windows.Visibility.Visible;

				// Market lookups run off the UI thread. The tree and total refresh in
				// bw_RunWorkerCompleted.
				BackgroundWorker bw = new BackgroundWorker();
				bw.WorkerReportsProgress = true;
				bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
				bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
				bw.DoWork += new DoWorkEventHandler(bw_DoWork);
				// The worker gets its own copy of the list, which a new calculation may clear.
				bw.RunWorkerAsync(new List<PISchematic>(results));
			}

			// Required Materials List
			this.lstMaterials.Items.Refresh();
		}

		/// <summary>
		/// Called when the background thread is ready to start doing its thang
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bw_DoWork(object sender, DoWorkEventArgs e)
		{
			int workTick = 0;
			List<PISchematic> workList = (List<PISchematic>)e.Argument;

			foreach(PISchematic workSchematic in workList)
			{
				workSchematic.GetValueFromMarket(eveCentral);

				workTick++;
				((BackgroundWorker)sender).ReportProgress((int)(((float)workTick / (float)workList.Count) * 100));
			}
		}

		/// <summary>
		/// Called when the background thread is completed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			proEveMetrics.Visibility = System.Windows.Visibility.Hidden;
			vbEveMetrics.Visibility = System.Windows.Visibility.Hidden;
			if (e.Error != null)
				MessageBox.Show(e.Error.Message);

			// Update values
			this.treeComponents.Items.Refresh();
			// Update totals
			this.ShowTotal();
		}

		/// <summary>
		/// Called when we have some progress to report
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The first report switches the bar from indeterminate to a percentage.
			proEveMetrics.IsIndeterminate = false;
			proEveMetrics.Value = e.ProgressPercentage;
		}
		#endregion

		#region Cooking Schematic Combo
		#region Events
		private void treeSchematics_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			// Any picker item can land here, including a group or the separator.
			// btnCalculate_Click acts only on PISchematic and POSStructure.
			btnSchematics.Content = treeSchematics.SelectedItem;
			popup.IsOpen = false;
			btnSchematics.IsChecked = false;
		}

		private void btnSchematics_Checked(object sender, RoutedEventArgs e)
		{
			popup.PlacementTarget = btnSchematics;
			popup.Placement = System.Windows.Controls.Primitives.PlacementMode.Relative;
			// Relative placement offset by the button's height puts the popup just below the
			// button, at the same width.
			popup.VerticalOffset = btnSchematics.ActualHeight;
			popup.Width = btnSchematics.ActualWidth;
			popup.IsOpen = true;
		}

		private void btnSchematics_Unchecked(object sender, RoutedEventArgs e)
		{
			popup.IsOpen = false;
		}
		#endregion
		#endregion

		#region Required Materials List
		private void chkShowRawMaterials_CheckedUnchecked(object sender, RoutedEventArgs e)
		{
			if (chkShowRawMaterials.IsChecked == true)
			{
				lstMaterials.ItemsSource = requiredRaw;
			}
			else
			{
				lstMaterials.ItemsSource = required;
			}
			this.lstMaterials.Items.Refresh();
		}
		#endregion

		#region Treeview
		private void treeComponents_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			// Highlight contributing raw materials
			if (chkShowRawMaterials.IsChecked == true)
			{
				// Highlighting looks names up in required, so it is skipped while the raw list is
				// shown.
				return;
			}

			PIObject pio = treeComponents.SelectedItem as PIObject;
			if (pio != null)
			{
				// The list matches by equality, and a KeyValuePair with the same key and value
				// equals the bound entry.
				lstMaterials.SelectedItems.Clear();
				SelectMaterials(pio);
			}
		}
		#endregion

		private void chkShowValue_Checked(object sender, RoutedEventArgs e)
		{
			// Recalculating makes the value column and total appear or disappear.
			this.btnCalculate_Click(sender, e);
		}

		private void chkShowValue_Unchecked(object sender, RoutedEventArgs e)
		{
			this.btnCalculate_Click(sender, e);
		}

		#region Taskbar
		private void btnSave_Click(object sender, RoutedEventArgs e)
		{
			// A left click opens the context menu too.
			this.btnSave.ContextMenu.IsOpen = true;
		}

		private void mnuSaveProdGraph_Click(object sender, RoutedEventArgs e)
		{
			// Fully expand the tree so that it all gets saved
			this.ExpandAll();
			// Expansion is set on the nodes, and the refresh applies it so every row is rendered.
			this.treeComponents.Items.Refresh();

			try
			{
				System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();

				sfd.Filter = "PNG Image (*.png)|*.png" +
					"|GIF Image (*.gif)|*.gif" +
					"|JPEG Image (*.jpg)|*.jpg" +
					"|Bitmap Image (*.bmp)|*.bmp" +
					"|TIFF Image (*.tif)|*.tif" +
					"|All Files|*.*";

				sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				sfd.AddExtension = true;
				sfd.DefaultExt = ".png";

				// Prompt the user for the file to save to
				if(sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					string extension = System.IO.Path.GetExtension(sfd.FileName);

					// Reads the non-public ItemsHost panel so the image covers all items, not just
					// the visible viewport.
					System.Windows.Controls.Panel panel = (System.Windows.Controls.Panel)typeof(System.Windows.Controls.TreeView).InvokeMember("ItemsHost",
															System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetProperty,
															null, treeComponents, null);
					// At 96 DPI, one pixel equals one device-independent unit.
					System.Windows.Media.Imaging.RenderTargetBitmap bmp = new System.Windows.Media.Imaging.RenderTargetBitmap((int)panel.ActualWidth, (int)panel.ActualHeight, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);

					bmp.Render(panel);

					System.Windows.Media.Imaging.BitmapEncoder encoder;

					// Determine the type of the image -> and create an encoder based on this extension
					if (extension == ".bmp")
					{
						encoder = new System.Windows.Media.Imaging.BmpBitmapEncoder();
					}
					else if (extension == ".jpg")
					{
						encoder = new System.Windows.Media.Imaging.JpegBitmapEncoder();
					}
					else if (extension == ".gif")
					{
						encoder = new System.Windows.Media.Imaging.GifBitmapEncoder();
					}
					else if (extension == ".tif")
					{
						encoder = new System.Windows.Media.Imaging.TiffBitmapEncoder();
					}
					else
					{
						// Fall back on PNG
						encoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
					}

					encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bmp));

					// An earlier file goes only once the image is ready to be written.
					if (System.IO.File.Exists(sfd.FileName))
					{
						System.IO.File.Delete(sfd.FileName);
					}

					using (Stream stream = File.Create(sfd.FileName)) { encoder.Save(stream); }

					// Show the file once it has been allegedly written - which will help us see mistakes as we have made them
					try { System.Diagnostics.Process.Start(sfd.FileName); }
					catch (Exception) { }
				}
			}
			catch (Exception ex) { MessageBox.Show(ex.Message); }
		}

		private void mnuSaveMatsList_Click(object sender, RoutedEventArgs e)
		{
			Dictionary<String, int> list;

			// The CSV follows whichever list is currently shown.
			if (chkShowRawMaterials.IsChecked == true)
			{
				list = requiredRaw;
			}
			else
			{
				list = required;
			}

			try
			{
				System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();

				sfd.Filter = "CSV File (*.csv)|*.csv" +
					"|All Files|*.*";

				sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				sfd.AddExtension = true;
				sfd.DefaultExt = ".csv";

				// Prompt the user for the file to save to
				if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					StreamWriter sw = new StreamWriter(sfd.FileName);

					// A header row, then one row per material: the quoted name, then the quantity.
					sw.WriteLine("\"Material\", \"Quantity\"");

					foreach (KeyValuePair<String, int> mat in list)
					{
						sw.Write("\"");
						sw.Write(mat.Key);
						sw.Write("\", ");
						sw.WriteLine(mat.Value);
					}

					sw.Flush();
					sw.Close();

					sw.Dispose();

					// Show the file once it has been allegedly written - which will help us see mistakes as we have made them
					try { System.Diagnostics.Process.Start(sfd.FileName); }
					catch (Exception) { }
				}
			}
			catch (Exception ex) { MessageBox.Show(ex.Message); }
		}
		#endregion

		private void btnExpand_Click(object sender, RoutedEventArgs e)
		{
			this.ExpandAll();
			this.treeComponents.Items.Refresh();
			return;
		}

		/// <summary>
		/// Calculates the inputs required to create the specified schematic
		/// </summary>
		/// <param name="sc">The schematic selected for calculations</param>
		/// <param name="count">The quantity to calculate</param>
		private void Calculate(Schematic sc, int count)
		{
			// A null schematic (a raw material) or a count below 1 adds nothing.
			if (sc == null || count < 1)
			{
				// Precondition
				return;
			}

			// Get the products value (well, the market's manipulated value for it)
			if (chkShowValue.IsChecked.Value)
			{
				var marketVal = eveCentral.GetProductStatistics(sc.Output[0].Type);

				if (marketVal != null)
				{
					double m = marketVal.ProductValue;
				}
			}

			// The top level uses the full cycle time per unit. Children divide it by the output
			// quantity.
			PISchematic PIS = new PISchematic(sc, count, sc.CycleTime.TotalSeconds);
			results.Add(PIS);

			foreach (SelraZo.Planetary.ResourceSet component in sc.Input)
			{
				// Input per cycle × count, e.g. 10 × 3 = 30.
				Calculate((int)component.Quantity * count, PIS, component, FindSchematic(component.Type));
			}
		}

		/// <summary>
		/// Calculates the inputs required to create the specified schematic with the required quantity of that schematic
		/// </summary>
		/// <param name="count">The quantity required of this schematic</param>
		/// <param name="parent">The parent of this schematic in a PIObject form</param>
		/// <param name="item">The item through which the parent product requires this one</param>
		/// <param name="scm">The schematic for this product</param>
		private void Calculate(int count, PIObject parent, ResourceSet item, Schematic scm)
		{
			// The schematic is null if this component is a raw material (i.e. there is no schematic for the ice ore required by a refinery conv process)
			if (scm == null)
			{
				// Raw materials accumulate by name across all branches.
				if (requiredRaw.ContainsKey(item.Type.Name))
				{
					requiredRaw[item.Type.Name] = requiredRaw[item.Type.Name] + count;
				}
				else
				{
					requiredRaw.Add(item.Type.Name, count);
				}
				return;
			}

			// Time per unit = cycle time / units per cycle, e.g. 3600 s / 5 = 720 s.
			PIProduct pip = new PIProduct(item.Type, count, scm.CycleTime.TotalSeconds / scm.Output[0].Quantity);
			parent.Components.Add(pip);

			bool counted = false;
			foreach (SelraZo.Planetary.ResourceSet subItem in scm.Input)
			{
				// Iterate down the resource set caclulating the necessary required inputs
				Schematic sc = FindSchematic(subItem.Type);

				if (sc == null && !counted)
				{
					// When an input has no schematic, this product, not the input, goes into
					// required, once however many such inputs it has.
					counted = true;
					if (required.ContainsKey(item.Type.Name))
					{
						required[item.Type.Name] = required[item.Type.Name] + count;
					}
					else
					{
						required.Add(item.Type.Name, count);
					}
				}

				// Cycles are rounded up: 20 needed at 5 per cycle is 4 cycles, × 40 input = 160,
				// and 7 / 5 takes 2 cycles.
				Calculate((int)subItem.Quantity * (int)Math.Ceiling((double)pip.Quantity / scm.Output[0].Quantity), pip, subItem, sc);
			}
		}

		/// <summary>
		/// Top-level times are summed, not run in parallel. The value sums each top node's own
		/// Value, leaving children out.
		/// </summary>
		private void ShowTotal()
		{
			// Time
			StringBuilder line = new StringBuilder();

			line.Append("Total: ");

			TimeSpan time = new TimeSpan();
			foreach (PISchematic schematic in results)
			{
				time += schematic.Time;
			}

			line.Append(ToDisplayTime(time));

			if (chkShowValue.IsChecked.Value)
			{
				double value = 0;
				foreach (PISchematic sc in results)
				{
					value += sc.Value;
				}

				line.Append(",  ");
				line.Append(Math.Round(value, 0).ToString("#,0 ISK"));
			}

			this.lblTotal.Content = line.ToString();
		}

		private void SelectMaterials(PIObject pio)
		{
			// Leaves are products made only from raw inputs, which are the names recorded in
			// required.
			if (pio.Components == null || pio.Components.Count == 0)
			{
				// No components for this one
				lstMaterials.SelectedItems.Add(new KeyValuePair<string, int>(pio.Name, this.required[pio.Name]));
				return;
			}

			foreach (PIProduct piProduct in pio.Components)
			{
				SelectMaterials(piProduct);
			}
		}

		/// <summary>
		/// Linear scan. Returns the first schematic whose first output matches, or null for raw
		/// materials.
		/// </summary>
		private Schematic FindSchematic(SelraZo.Product.ProductType productType)
		{
			foreach (SelraZo.Planetary.Schematic schematic in EveData.Schematics)
			{
				if (schematic.Output.Count > 0 && schematic.Output[0].Type == productType)
				{
					return schematic;
				}
			}

			return null;
		}

		/// <summary>
		/// Minutes are dropped. Under a day only hours show, otherwise days and hours, e.g. 50 h
		/// gives "2 days 2 hours".
		/// </summary>
		internal static String ToDisplayTime(TimeSpan time)
		{
			if (time.TotalHours < 24)
			{
				if (time.TotalHours == 1)
				{
					return time.Hours + " hour";
				}
				else
				{
					return time.Hours + " hours";
				}
			}
			else
			{
				String value;
				if (time.Days == 1)
				{
					value = time.Days + " day";
				}
				else
				{
					value = time.Days + " days";
				}

				if (time.Hours > 0)
				{
					if (time.Hours == 1)
					{
						value += " " + time.Hours + " hour";
					}
					else
					{
						value += " " + time.Hours + " hours";
					}
				}

				return value;
			}
		}

		/// <summary>
		/// Expands every item in the calculated results.
		/// </summary>
		private void ExpandAll()
		{
			foreach (PISchematic item in this.results)
			{
				ExpandAll(item);
			}
		}

		/// <summary>
		/// Recursively expands the item specified by setting IsExpanded to true
		/// </summary>
		/// <param name="item">The item to expand</param>
		private static void ExpandAll(PIObject item)
		{
			item.IsExpanded = true;
			foreach (PIProduct pip in item.Components)
			{
				ExpandAll(pip);
			}
		}
	}
}
