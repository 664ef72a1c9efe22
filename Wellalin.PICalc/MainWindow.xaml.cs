/*
 * Loads static game data when the window is constructed. When the window has loaded, it builds the
 * pick lists: advanced-commodity schematics, then structure market groups, regions sorted by name,
 * and a map from each raw material to planet types taken from extractor names. Calculating
 * rebuilds a tree of PIObject nodes in results by recursing through schematic inputs, and adds
 * per-processed-material totals into requiredMaterials, which the materials list shows. When
 * values are shown, a BackgroundWorker prices every node and redraws the totals when it finishes;
 * while bw is non-null, new calculations are ignored. Other handlers switch list columns, export
 * the tree or list, and toggle quantity editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Reflection;
using Wellalin.PICalc.Converter;
using Wellalin.PICalc.Data;
using SelraZo;
using SelraZo.Live.Market;
using SelraZo.Planetary;
using SelraZo.Product;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Media;
using System.Text;
using System.Windows.Input;
using System.IO;
using System.Diagnostics;
using System.Windows.Data;
using System.Windows.Controls.Primitives;

namespace Wellalin.PICalc
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Static and internal, so every window instance and the rest of the assembly share it.
        /// Each constructor call replaces it with a freshly read data core.
        /// </summary>
        internal static DataCore EveData;
        private readonly TimeSpanStringConverter timeStringConvert = new TimeSpanStringConverter();
        /// <summary>
        /// Its Region defaults to "The Forge" in Window_Loaded and is set again from the region
        /// combo before every price lookup.
        /// </summary>
        private readonly PriceLookup priceLookup;
        /// <summary>
        /// Keyed by raw material name. Each value holds the first word of every extractor name that
        /// matched that material. It is filled once, in Window_Loaded.
        /// </summary>
        private readonly Dictionary<string, List<string>> materialPlanets;
        /// <summary>
        /// Non-null only while a price lookup runs: btnCalculate_Click returns early when it is
        /// set, and the completion handler clears it.
        /// </summary>
        BackgroundWorker bw;
        /// <summary>
        /// Typed as object because the tree mixes PISchematic entries, one Separator and
        /// Data.MarketGroup nodes.
        /// </summary>
        private readonly List<object> schematics;
        /// <summary>
        /// Keyed by processed material name. It is cleared at the start of each calculation and
        /// filled by the recursive Calculate overload.
        /// </summary>
        private readonly Dictionary<string, RequiredMaterial> requiredMaterials;
        /// <summary>
        /// Holds the top-level nodes of the production tree. Being observable, it lets the bound
        /// tree follow the adds made while calculating.
        /// </summary>
        private readonly ObservableCollection<PIObject> results;
        /// <summary>
        /// Set only as the last step of Window_Loaded. Handlers that check it ignore events raised
        /// while the controls are still being set up.
        /// </summary>
        private bool loaded;

        public MainWindow()
        {
            // Must run first, because the label fields hidden at the end of the constructor are
            // created here.
            this.InitializeComponent();
            schematics = new List<object>();
            requiredMaterials = new Dictionary<string, RequiredMaterial>();
            results = new ObservableCollection<PIObject>();
            materialPlanets = new Dictionary<string, List<string>>();

            // Get PI schematics.
            EveData = new SelraZo.DataCore();
            StaticDataDataReader staticReader = new StaticDataDataReader(EveData, AppDomain.CurrentDomain.BaseDirectory);
            // The combined flags choose which data sets the reader loads. Schematics, regions,
            // market groups and product types are all used later.
            staticReader.Read(DataTypes.Products | DataTypes.BasicMapData | DataTypes.Planetary | DataTypes.Graphics);

            // The market API is built over the same data core, so prices are looked up for the
            // types loaded here.
            priceLookup = new PriceLookup(new EveMetricsMarketApi(EveData));

            // These labels stay hidden until ShowTotal fills them after the first calculation.
            lblTime.Visibility = System.Windows.Visibility.Hidden;
            lblCost.Visibility = System.Windows.Visibility.Hidden;
            lblValue.Visibility = System.Windows.Visibility.Hidden;
        }

        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Populate schematics.
            PISchematic firstSchematic = null;
            // Only schematics whose first output belongs to the "Advanced Commodities" market
            // group are offered. The first one kept becomes the default selection.
            foreach (Schematic schematic in EveData.Schematics)
            {
                try
                {
                    if (schematic.Output[0].Type.MarketGroup.Name != "Advanced Commodities") continue;

                    PISchematic newSchematic = new PISchematic(schematic);
                    schematics.Add(newSchematic);
                    if (firstSchematic == null) firstSchematic = newSchematic;
                }
                catch (NullReferenceException)
                {
                } // Schematic isn't available on the market. Skip it.
            }

            // Divides the schematic entries from the structure groups added below.
            schematics.Add(new Separator());

            // For the "Starbase Structures" and "Sovereignty Structures" groups, each child group
            // becomes its own tree node, in the order the data enumerates them.
            foreach (SelraZo.Product.MarketGroup specialMarketGroup in EveData.MarketGroups)
            {
                if (specialMarketGroup.Name != "Starbase Structures" && specialMarketGroup.Name != "Sovereignty Structures") continue;

                List<SelraZo.Product.MarketGroup> marketGroups = EveData.GetMarketGroupChildren(specialMarketGroup);

                foreach (SelraZo.Product.MarketGroup marketGroup in marketGroups)
                {
                    schematics.Add(new Data.MarketGroup(marketGroup));
                }
            }

            // Populate regions.
            List<SelraZo.Map.Region> regions = new List<SelraZo.Map.Region>();
            foreach (SelraZo.Map.Region region in EveData.Regions)
            {
                // Regions whose names start with A- through F- are left out of the region list and
                // never become the price region.
                if (region.Name.StartsWith("A-") ||
                    region.Name.StartsWith("B-") ||
                    region.Name.StartsWith("C-") ||
                    region.Name.StartsWith("D-") ||
                    region.Name.StartsWith("E-") ||
                    region.Name.StartsWith("F-"))
                    continue;

                regions.Add(region);
                // If no region has this name, Region keeps whatever value PriceLookup started
                // with.
                if (region.Name == "The Forge")
                    priceLookup.Region = region;
            }
            // Sorts by name with string.CompareTo, which compares using the current culture.
            regions.Sort((SelraZo.Map.Region r1, SelraZo.Map.Region r2) => r1.Name.CompareTo(r2.Name));

            // Populate materials-to-planets data.
            List<SelraZo.Product.ProductType> extractors = new List<SelraZo.Product.ProductType>();
            // Collects every product type in the "Extractors" group. Their names are matched
            // against raw material names below.
            foreach (ProductType productType in EveData.ProductTypes)
            {
                if (productType.Group.Name == "Extractors")
                    extractors.Add(productType);
            }

            List<SelraZo.Product.ProductType> rawMaterials = new List<SelraZo.Product.ProductType>();
            // Takes the product types of the first "Raw Materials" group whose parent is
            // "Planetary Materials"; the break stops after that match.
            foreach (SelraZo.Product.MarketGroup specialMarketGroup in EveData.MarketGroups)
            {
                if (specialMarketGroup.Name != "Raw Materials" || specialMarketGroup.ParentGroup.Name != "Planetary Materials") continue;

                rawMaterials.AddRange(EveData.GetMarketGroupProductTypes(specialMarketGroup));
                break;
            }
            // Each extractor whose adjusted name contains the raw material's name adds its first
            // word as a planet type, so a material can list several planets or none.
            foreach (ProductType rawType in rawMaterials)
            {
                List<string> planets = new List<string>();
                foreach (ProductType extractor in extractors)
                {
                    string name = extractor.Name;
                    // The replacement is made only on the copy used for matching. That lets
                    // extractor names containing "Liquid" match material names containing
                    // "Liquids"; the planet word still comes from the unchanged name.
                    if (name.Contains("Liquid")) name = name.Replace("Liquid", "Liquids");

                    if (name.Contains(rawType.Name))
                        planets.Add(extractor.Name.Substring(0, extractor.Name.IndexOf(' ')));
                }
                // Dictionary.Add throws if two raw materials share a name, so names must be unique
                // here.
                materialPlanets.Add(rawType.Name, planets);
            }

            // Bind it all up.
            treeSchematics.ItemsSource = schematics;
            // The button's Content holds the current selection. It stays null if no schematic
            // passed the market-group filter.
            btnSchematics.Content = firstSchematic;
            txtQuantity.Text = "1";
            treeComponents.ItemsSource = results;
            lstMaterials.ItemsSource = requiredMaterials.Values;
            cmbRegion.ItemsSource = regions;
            cmbRegion.SelectedItem = priceLookup.Region;
            // These run before loaded is set, so handlers that check loaded return without
            // changing the list columns.
            radShowProcessedMaterials.IsChecked = true;
            chkAssumeProcessed.IsChecked = true;

            loaded = true; // Allow UI stuff to work.
        }

        /// <summary>
        /// Rebuilds the whole result from scratch, so every option handler below simply calls this
        /// method again.
        /// </summary>
        private void btnCalculate_Click(object sender, RoutedEventArgs e)
        {
            // Block clicking the button when a thread is already working. Kinda a hack
            if (bw != null) return;

            // Both collections are cleared so totals from an earlier run are not added to the new
            // ones.
            results.Clear();
            requiredMaterials.Clear();

            int count;
            // Text that is not an integer falls back to 1 and the box is reset. Zero or negative
            // counts parse, but Calculate then builds nothing.
            if (!int.TryParse(txtQuantity.Text, out count))
            {
                count = 1;
                txtQuantity.Text = "1";
            }

            // A structure's materials are split three ways: items with a schematic get a
            // production tree, skills are listed, and the rest are listed as plain materials.
            if (btnSchematics.Content is POSStructure)
            {
                List<NormalMaterial> normalMaterials = new List<NormalMaterial>();
                List<Skill> skills = new List<Skill>();
                // Treat this materials group as special.
                POSStructure structure = btnSchematics.Content as POSStructure;

                foreach (ActivityUsage item in structure.Materials)
                {
                    Schematic schematic = FindSchematic(item.RequiredType);
                    if (schematic != null)
                        Calculate(schematic, count * (int)item.Quantity);
                    else if (item.IsSkill())
                    {
                        if (chkShowSkills.IsChecked == true)
                            skills.Add(new Data.Skill(item.RequiredType, (int)item.Quantity));
                    }
                    else
                    {
                        if (chkShowNormalMaterials.IsChecked == true)
                            normalMaterials.Add(new NormalMaterial(item.RequiredType, count * (int)item.Quantity));
                    }
                }
                // Plain materials and skills are appended after the production trees. Each group
                // gets its own SeparatorObject and appears only when it is non-empty.
                if (normalMaterials.Count > 0)
                {
                    results.Add(new SeparatorObject());
                    foreach (NormalMaterial normalMaterial in normalMaterials)
                        results.Add(normalMaterial);
                }
                if (skills.Count > 0)
                {
                    results.Add(new SeparatorObject());
                    foreach (Skill skill in skills)
                        results.Add(skill);
                }
            }
            else if (btnSchematics.Content is PISchematic)
            {
                // For any other Content, such as null, no tree is built, but the totals below are
                // still refreshed.
                PISchematic sc = btnSchematics.Content as PISchematic;
                Calculate(sc.Schematic, count);
            }

            // Shows times right away; cost and value are shown again once prices arrive.
            ShowTotal();

            if (chkShowValue.IsChecked.Value)
            {
                // The bar stays indeterminate until the first progress report.
                proEveMetrics.IsIndeterminate = true;
                gridPrices.Visibility = System.Windows.Visibility.Visible;

                priceLookup.Region = cmbRegion.SelectedItem as SelraZo.Map.Region;

                // Run the price-lookup in another thread.
                bw = new BackgroundWorker();
                bw.WorkerReportsProgress = true;
                bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                bw.RunWorkerAsync();
            }

            // Dictionary.Values raises no change notifications, so the list must be refreshed by
            // hand after the collection changes.
            lstMaterials.Items.Refresh();
        }

        /// <summary>
        /// Runs on a worker thread. Progress is the callback count over the total node count as a
        /// whole percent; for example, 3 of 12 nodes gives (3 / 12f) * 100 = 25.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            int total = CountResults(results);
            int count = 0;
            foreach (PIObject pio in results)
            {
                pio.GetValueFromMarket(priceLookup, () =>
                {
                    count++;
                    bw.ReportProgress((int)((count / (float)total) * 100f));
                });
            }
        }

        /// <summary>
        /// Counts nodes at every depth. For one top node with two children that each have one
        /// child: 1 + (2 + 1 + 1) = 5. Every node's Components must be non-null.
        /// </summary>
        private int CountResults(IList<PIObject> list)
        {
            int count = list.Count;
            foreach (PIObject pio in list)
            {
                count += CountResults(pio.Components);
            }
            return count;
        }

        /// <summary>
        /// Hides the progress grid, reports any exception thrown in DoWork, redraws the nodes and
        /// totals with prices, then clears bw so calculating is allowed again.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            gridPrices.Visibility = System.Windows.Visibility.Hidden;
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
            treeComponents.Items.Refresh();
            ShowTotal();
            bw = null; // More hacks to ignore clicks when we're calculating.
        }

        void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The first report switches the bar from indeterminate to showing a percentage.
            proEveMetrics.IsIndeterminate = false;
            proEveMetrics.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Selecting a market group only expands its node. Any other item becomes the current
        /// selection, and the popup closes.
        /// </summary>
        private void treeSchematics_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (treeSchematics.SelectedItem is Data.MarketGroup)
            {
                try
                {
                    // ContainerFromItem yields null when no container exists, and the resulting
                    // NullReferenceException is swallowed, so the node is simply not expanded.
                    TreeViewItem container = treeSchematics.ItemContainerGenerator.ContainerFromItem(treeSchematics.SelectedItem) as TreeViewItem;
                    container.IsExpanded = true;
                }
                catch (NullReferenceException)
                {
                }
            }
            else
            {
                this.btnSchematics.Content = treeSchematics.SelectedItem;
                this.popup.IsOpen = false;
                // Unchecking also raises the Unchecked handler, which closes the popup again and
                // moves focus to the calculate button.
                this.btnSchematics.IsChecked = false;
            }
        }

        /// <summary>
        /// Places the popup directly under the toggle button, at the button's width.
        /// </summary>
        private void btnSchematics_Checked(object sender, RoutedEventArgs e)
        {
            popup.PlacementTarget = btnSchematics;
            popup.Placement = PlacementMode.Relative;
            popup.VerticalOffset = btnSchematics.ActualHeight;
            popup.Width = btnSchematics.ActualWidth;
            popup.IsOpen = true;
        }

        private void btnSchematics_Unchecked(object sender, RoutedEventArgs e)
        {
            popup.IsOpen = false;
            btnCalculate.Focus();
        }

        /// <summary>
        /// Switches the icon template and the two bound columns to the raw-material properties of
        /// RequiredMaterial, by property name.
        /// </summary>
        private void chkShowRawMaterials_Checked(object sender, RoutedEventArgs e)
        {
            if (!loaded) return;

            ((GridView)lstMaterials.View).Columns[0].CellTemplate = FindResource("rawIconTemplate") as DataTemplate;
            ((GridView)lstMaterials.View).Columns[1].DisplayMemberBinding = new Binding("RawMaterial");
            ((GridView)lstMaterials.View).Columns[2].DisplayMemberBinding = new Binding("RawQuantity");
            lstMaterials.Items.Refresh();
        }

        /// <summary>
        /// Switches the same three columns back to the processed-material properties.
        /// </summary>
        private void chkShowTier1Materials_Checked(object sender, RoutedEventArgs e)
        {
            if (!loaded) return;

            ((GridView)lstMaterials.View).Columns[0].CellTemplate = FindResource("processedIconTemplate") as DataTemplate;
            ((GridView)lstMaterials.View).Columns[1].DisplayMemberBinding = new Binding("ProcessedMaterial");
            ((GridView)lstMaterials.View).Columns[2].DisplayMemberBinding = new Binding("ProcessedQuantity");
            lstMaterials.Items.Refresh();
        }

        /// <summary>
        /// Adds the planets column at index 3 and removes it from index 3, so the view must have
        /// exactly three columns when it is off. The grid column widens from 230 to 355 to fit it.
        /// Resources[...] searches only this window's own dictionary.
        /// </summary>
        private void CheckBox_Click_1(object sender, RoutedEventArgs e)
        {
            if (chkShowPlanets.IsChecked.Value)
            {
                ((GridView)lstMaterials.View).Columns.Add(new GridViewColumn
                {
                    Header = "Planets",
                    CellTemplate = Resources["planetsTemplate"] as DataTemplate,
                    Width = 140
                });
                gridMain.ColumnDefinitions[2].Width = new GridLength(355);
            }
            else
            {
                ((GridView)lstMaterials.View).Columns.RemoveAt(3);
                gridMain.ColumnDefinitions[2].Width = new GridLength(230);
            }
            lstMaterials.Items.Refresh();
        }

        /// <summary>
        /// Selecting a node highlights every required material reached beneath it in the materials
        /// list.
        /// </summary>
        private void treeComponents_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            PIObject selectedPIO = treeComponents.SelectedItem as PIObject;

            if (selectedPIO != null)
            {
                lstMaterials.SelectedItems.Clear();
                SelectMaterials(selectedPIO);
            }
        }

        /// <summary>
        /// Recalculates so prices are fetched or the value labels are hidden. While a lookup is
        /// running, the call returns without doing anything.
        /// </summary>
        private void chkShowValue_Checked(object sender, RoutedEventArgs e)
        {
            btnCalculate_Click(sender, e);
        }

        private void chkShowValue_Unchecked(object sender, RoutedEventArgs e)
        {
            btnCalculate_Click(sender, e);
        }

        /// <summary>
        /// A region change triggers a new lookup only after loading and only while values are
        /// shown.
        /// </summary>
        private void cmbRegion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!loaded || !chkShowValue.IsChecked.Value) return;
            btnCalculate_Click(sender, e);
        }

        /// <summary>
        /// The save choices live in the button's context menu, which this opens on a plain click.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            btnSave.ContextMenu.IsOpen = true;
        }

        /// <summary>
        /// Expands every node and clears the list selection first, so the image shows the whole
        /// tree without highlights.
        /// </summary>
        private void mnuSaveProdGraph_Click(object sender, RoutedEventArgs e)
        {
            ExpandAll();
            lstMaterials.SelectedItems.Clear();
            try
            {
                var saveFile = new System.Windows.Forms.SaveFileDialog();
                // The filter's extensions match the ones SaveVisualToImage turns into an encoder;
                // anything else is saved as PNG.
                saveFile.Filter = "PNG Image (*.png)|*.png|GIF Image (*.gif)|*.gif|JPEG Image (*.jpg)|*.jpg|Bitmap Image (*.bmp)|*.bmp|TIFF Image (*.tif)|*.tif|All Files|*.*";
                saveFile.FileName = "PI Production Graph";
                saveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFile.AddExtension = true;
                saveFile.DefaultExt = ".png";
                if (saveFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Reads the non-public ItemsHost property through reflection to get the panel
                    // that lays out the items, and renders that panel.
                    Panel visual = (Panel)typeof(TreeView).InvokeMember("ItemsHost", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty, null, treeComponents, null);
                    SaveVisualToImage(saveFile.FileName, visual);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void mnuSaveMatsList2_Click(object sender, RoutedEventArgs e)
        {
            lstMaterials.SelectedItems.Clear();
            try
            {
                var saveFile = new System.Windows.Forms.SaveFileDialog();
                saveFile.Filter = "PNG Image (*.png)|*.png|GIF Image (*.gif)|*.gif|JPEG Image (*.jpg)|*.jpg|Bitmap Image (*.bmp)|*.bmp|TIFF Image (*.tif)|*.tif|All Files|*.*";
                saveFile.FileName = "PI Materials List";
                saveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFile.AddExtension = true;
                saveFile.DefaultExt = ".png";
                if (saveFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Same capture as for the tree, taken from the list's items panel at its
                    // current layout.
                    Panel visual = (Panel)typeof(ListView).InvokeMember("ItemsHost", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty, null, lstMaterials, null);
                    SaveVisualToImage(saveFile.FileName, visual);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        static void SaveVisualToImage(string fileName, FrameworkElement visual)
        {
            // At 96 DPI one pixel equals one device-independent unit. A panel of zero size is
            // rejected here, and the caller's catch shows the exception.
            RenderTargetBitmap bitmap = new RenderTargetBitmap((int)visual.ActualWidth, (int)visual.ActualHeight, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
            bitmap.Render(visual);
            BitmapEncoder encoder;
            string ext = Path.GetExtension(fileName);
            // The comparison is exact and case-sensitive, so ".JPG" or any other extension falls
            // through to the PNG encoder.
            if (ext == ".bmp") encoder = new BmpBitmapEncoder();
            else if (ext == ".jpg") encoder = new JpegBitmapEncoder();
            else if (ext == ".gif") encoder = new GifBitmapEncoder();
            else if (ext == ".tif") encoder = new TiffBitmapEncoder();
            else encoder = new PngBitmapEncoder();

            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            // An earlier file goes only once the image is ready to be written.
            if (File.Exists(fileName)) File.Delete(fileName);
            using (Stream stream = File.Create(fileName))
                encoder.Save(stream);

            try
            {
                // Opens the saved file in its associated program. Any failure to start it is
                // ignored, since the file is already written.
                Process.Start(fileName);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes one CSV row per required material. Names are quoted, and the planet types share
        /// one quoted field with each followed by ';', so types A and B give "A;B;".
        /// </summary>
        private void mnuSaveMatsList_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var saveFile = new System.Windows.Forms.SaveFileDialog();
                saveFile.Filter = "CSV File (*.csv)|*.csv|All Files|*.*";
                saveFile.FileName = "PI Materials List";
                saveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFile.AddExtension = true;
                saveFile.DefaultExt = ".csv";
                if (saveFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The StreamWriter uses UTF-8 and overwrites an existing file.
                    StreamWriter sw = new StreamWriter(saveFile.FileName);
                    sw.WriteLine("\"Processed Material\", \"Quantity\", \"Raw Material\", \"Quantity\", \"Planet Types\"");
                    foreach (KeyValuePair<string, RequiredMaterial> material in requiredMaterials)
                    {
                        sw.Write('\"');
                        sw.Write(material.Value.ProcessedMaterial.Name);
                        sw.Write("\", ");
                        sw.Write(material.Value.ProcessedQuantity.ToString());
                        sw.Write(", \"");
                        sw.Write(material.Value.RawMaterial.Name);
                        sw.Write("\", ");
                        sw.Write(material.Value.RawQuantity.ToString());
                        sw.Write(", \"");
                        foreach (string planet in material.Value.PlanetTypes)
                        {
                            sw.Write(planet);
                            sw.Write(";");
                        }
                        sw.WriteLine('\"');
                    }
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                    try
                    {
                        Process.Start(saveFile.FileName);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnExpand_Click(object sender, RoutedEventArgs e)
        {
            ExpandAll();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // Shows help as a modal dialog, blocking this window until it closes.
            Help help = new Help();
            help.ShowDialog();
        }

        /// <summary>
        /// The skill, plain-material and assume-processed options all change what Calculate
        /// produces, so each one recalculates.
        /// </summary>
        private void chkShowSkills_Click_1(object sender, RoutedEventArgs e)
        {
            btnCalculate_Click(sender, e);
        }

        private void chkShowNormalMaterials_Click_1(object sender, RoutedEventArgs e)
        {
            btnCalculate_Click(sender, e);
        }

        private void CheckBox_Click_2(object sender, RoutedEventArgs e)
        {
            btnCalculate_Click(sender, e);
        }

        /// <summary>
        /// Entry point for one top-level product. Each input's per-run quantity is multiplied by
        /// count; for example, an input of 10 with count 3 asks for 30 units. The time passed is
        /// the cycle time in seconds.
        /// </summary>
        private void Calculate(Schematic sc, int count)
        {
            if (sc == null || count < 1) return;

            PISchematic topSchematic = new PISchematic(sc, count, sc.CycleTime.TotalSeconds);
            results.Add(topSchematic);
            foreach (ResourceSet input in sc.Input)
            {
                Calculate(input.Quantity * count, topSchematic, input, FindSchematic(input.Type));
            }
        }

        /// <summary>
        /// The time passed to PIProduct is seconds per unit. For example, a 3600-second cycle that
        /// yields 5 units gives 720. Inputs without a schematic count as raw materials; the others
        /// recurse with this product as parent.
        /// </summary>
        private void Calculate(int count, PIObject parent, ResourceSet item, Schematic scm)
        {
            PIProduct product = new PIProduct(item.Type, count, scm.CycleTime.TotalSeconds / scm.Output[0].Quantity);
            parent.Components.Add(product);

            // Keeps ProcessedQuantity from being added more than once in a single call when the
            // schematic has several raw inputs.
            bool counted = false;
            foreach (ResourceSet input in scm.Input)
            {
                Schematic inputSchematic = FindSchematic(input.Type);
                if (inputSchematic == null)
                {
                    // Raw material: record the processed material it feeds into.
                    string key = item.Type.Name;
                    // The entry records only the first raw input type. A second raw input for the
                    // same processed material is added into the same RawQuantity.
                    if (!requiredMaterials.ContainsKey(key))
                        requiredMaterials.Add(key, new RequiredMaterial(item.Type, 0, input.Type, 0, GetPlanetTypes(input.Type)));

                    // The same processed material can be reached through several branches, so its
                    // quantities add up across the whole tree, once for each branch however many
                    // raw inputs it has.
                    if (!counted)
                        requiredMaterials[key].ProcessedQuantity += count;
                    counted = true;
                    // product.Quantity / output quantity, rounded up, is the number of cycles needed.
                    // The raw input per cycle is then multiplied by that. For example, 20 units from
                    // a 5-unit cycle is 4 cycles, so 3000 raw per cycle becomes 12000; 22 units take
                    // 5 cycles.
                    requiredMaterials[key].RawQuantity += input.Quantity * (int)Math.Ceiling((double)product.Quantity / scm.Output[0].Quantity);

                    // When processed materials are assumed on hand, the time of any product made
                    // directly from raw inputs is cleared.
                    if (chkAssumeProcessed.IsChecked.Value)
                        product.ClearTime();
                }
                else
                {
                    // Cycles needed times input per cycle. For example, 22 units from a
                    // 5-per-cycle schematic take 5 cycles, so 40 per cycle asks for 200 units of
                    // the input.
                    Calculate(input.Quantity * (int)Math.Ceiling((double)product.Quantity / scm.Output[0].Quantity), product, input, inputSchematic);
                }
            }
        }

        /// <summary>
        /// Returns the planet list as an array, or an empty array when the material had no
        /// extractor entry.
        /// </summary>
        private string[] GetPlanetTypes(ProductType item)
        {
            if (materialPlanets.ContainsKey(item.Name))
                return materialPlanets[item.Name].ToArray();
            return new string[0];
        }

        /// <summary>
        /// Total time is the sum of the top-level nodes' Time. The converter is called without a
        /// target type, parameter or culture.
        /// </summary>
        private void ShowTotal()
        {
            StringBuilder text = new StringBuilder();
            text.Append("Manufacturing Time:");
            text.AppendLine();
            TimeSpan totalTime = TimeSpan.Zero;
            foreach (PIObject pio in results)
                totalTime += pio.Time;
            text.Append(timeStringConvert.Convert(totalTime, null, null, null));
            lblTime.Text = text.ToString();
            lblTime.Visibility = System.Windows.Visibility.Visible;

            // Cost and value are only meaningful after a price lookup, so they are hidden
            // otherwise.
            if (chkShowValue.IsChecked.Value)
            {
                double cost = 0;
                double value = 0;
                foreach (PIObject pio in results)
                {
                    cost += pio.Cost;
                    value += pio.Value;
                }
                // Rounds to the nearest thousand with Math.Round's default to-even rule: 1,234,567
                // becomes 1,235,000, and 2,500 becomes 2,000.
                cost = Math.Round(cost / 1000, 0) * 1000;
                value = Math.Round(value / 1000, 0) * 1000;

                text.Clear();
                text.Append("Value of completed items: ");
                text.Append(value.ToString("#,0 ISK"));
                lblValue.Text = text.ToString();

                text.Clear();
                text.Append("Cost of materials: ");
                text.Append(cost.ToString("#,0 ISK"));
                lblCost.Text = text.ToString();

                lblCost.Visibility = System.Windows.Visibility.Visible;
                lblValue.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                lblCost.Visibility = System.Windows.Visibility.Hidden;
                lblValue.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// Walks down to leaf nodes and selects the entry whose processed-material key equals the
        /// leaf's name. Leaves without an entry are skipped.
        /// </summary>
        private void SelectMaterials(PIObject pio)
        {
            if (pio.Components == null || pio.Components.Count == 0)
            {
                if (requiredMaterials.ContainsKey(pio.Name))
                    lstMaterials.SelectedItems.Add(requiredMaterials[pio.Name]);
            }
            else
            {
                foreach (PIObject component in pio.Components)
                    SelectMaterials(component);
            }
        }

        private Schematic FindSchematic(ProductType productType)
        {
            foreach (Schematic schematic in EveData.Schematics)
            {
                // Reference comparison on the product type, which overloads no ==. Each call
                // scans every schematic.
                if (schematic.Output.Count > 0 && schematic.Output[0].Type == productType)
                    return schematic;
            }
            // Null means no schematic outputs this type, which Calculate treats as a raw material.
            return null;
        }

        private void ExpandAll()
        {
            // With no results there is no first container to deselect, so the method returns
            // early.
            if (results.Count == 0) return;

            foreach (PIObject pio in results)
                ExpandAll(pio);

            // Refresh makes the tree pick up the new IsExpanded values; the first node is then
            // deselected so no highlight shows.
            treeComponents.Items.Refresh();
            // The refresh drops the item containers; laying out makes them anew.
            treeComponents.UpdateLayout();
            ((TreeViewItem)treeComponents.ItemContainerGenerator.ContainerFromIndex(0)).IsSelected = false;
        }

        /// <summary>
        /// Only nodes with components are marked expanded; leaves are left unchanged.
        /// </summary>
        private static void ExpandAll(PIObject item)
        {
            if (item.Components.Count > 0)
            {
                item.IsExpanded = true;
                foreach (PIObject component in item.Components)
                    ExpandAll(component);
            }
        }

        private void txtQuantity_LostFocus_1(object sender, RoutedEventArgs e)
        {
            // Both focus events end editing. Calling EndEditQuantity more than once only sets the
            // same values again.
            EndEditQuantity();
        }

        private void EndEditQuantity()
        {
            txtQuantity.Visibility = System.Windows.Visibility.Collapsed;
            lblQuantity.Visibility = System.Windows.Visibility.Visible;
            // Moving focus here raises the box's lost-focus events, which call this again
            // harmlessly.
            btnCalculate.Focus();
        }

        /// <summary>
        /// Swaps the label for the text box and selects its text, so typing replaces the quantity.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            txtQuantity.Visibility = System.Windows.Visibility.Visible;
            lblQuantity.Visibility = System.Windows.Visibility.Collapsed;
            txtQuantity.Focus();
            txtQuantity.SelectAll();
        }

        private void txtQuantity_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Return commits the edit by hiding the box; the value is read on the next
            // calculation.
            if (e.Key == Key.Return)
                EndEditQuantity();
        }

        private void txtQuantity_LostKeyboardFocus_1(object sender, KeyboardFocusChangedEventArgs e)
        {
            EndEditQuantity();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // Runs once the window's native handle exists, extending the frame by 8, 55, 8 and 60
            // units on the left, top, right and bottom.
            GlassHelper.ExtendGlassFrame(this, new Thickness(8, 55, 8, 60));
        }
    }
}
