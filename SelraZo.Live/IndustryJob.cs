/*
 * Holds one industry job's data as plain settable properties, grouped into three nested objects:
 * the installed item, the install location and the output. The job creates each group once and
 * exposes it without a setter, so callers fill the existing instance instead of replacing it. Most
 * typed references, such as ItemType or Container, sit beside a numeric ID, and the nested
 * ToString overrides show that ID when the reference is null. The LocalTime properties add
 * EveApiBase.UtcTimeDifference to their stored times on read, and the ExpandableObjectConverter
 * attributes let a property grid open the nested objects.
 */
using System;
using System.ComponentModel;
using System.Web;

using SelraZo.Product;
using SelraZo.Map;
using SelraZo.SpaceStation;
using SelraZo.Production;

namespace SelraZo.Live
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class IndustryJob
  {
    /// <summary>
    /// Joins the activity, the installed item's display name and the completion flag; for example,
    /// an item with unresolved type ID 1234 and IsCompleted false ends in "1234 - False".
    /// </summary>
    public override string ToString()
    {
      return Activity + ": " + InstalledItem.ToString() + " - " + IsCompleted;
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class InstalledItemData
    {
      /// <summary>
      /// Prefers the resolved type's name and falls back to the numeric TypeID when ItemType is
      /// null.
      /// </summary>
      public override string ToString()
      {
        string name = TypeID.ToString();

        if (ItemType != null)
          name = ItemType.Name;

        return name;
      }

      private int flag;
      public int Flag
      {
        get { return flag; }
        set { flag = value; }
      }

      /// <summary>
      /// Derived, not stored: it is true only when LicensedProductionRunsRemaining is exactly -1,
      /// so a value of 0 runs remaining reads as false.
      /// </summary>
      public bool IsBpo
      {
        get { return LicensedProductionRunsRemaining == -1; }
      }

      /// <summary>
      /// IsBpo does not read this flag, so each of the two is set on its own.
      /// </summary>
      private bool isItemCopyInstalled;
      public bool IsItemCopyInstalled
      {
        get { return isItemCopyInstalled; }
        set { isItemCopyInstalled = value; }
      }

      private long itemID;
      public long ItemID
      {
        get { return itemID; }
        set { itemID = value; }
      }

      private ProductType itemType;
      public ProductType ItemType
      {
        get { return itemType; }
        set { itemType = value; }
      }

      private int licensedProductionRunsRemaining;
      public int LicensedProductionRunsRemaining
      {
        get { return licensedProductionRunsRemaining; }
        set { licensedProductionRunsRemaining = value; }
      }

      private Station location;
      public Station Location
      {
        get { return location; }
        set { location = value; }
      }

      private long locationID;
      public long LocationID
      {
        get { return locationID; }
        set { locationID = value; }
      }

      private int materialLevel;
      public int MaterialLevel
      {
        get { return materialLevel; }
        set { materialLevel = value; }
      }

      private int productivityLevel;
      public int ProductivityLevel
      {
        get { return productivityLevel; }
        set { productivityLevel = value; }
      }

      private long quantity;
      public long Quantity
      {
        get { return quantity; }
        set { quantity = value; }
      }

      private int typeID;
      public int TypeID
      {
        get { return typeID; }
        set { typeID = value; }
      }
    }
    /// <summary>
    /// Created together with the job and only assigned here, so it is never null and readers fill
    /// this instance in place.
    /// </summary>
    private InstalledItemData installedItem = new InstalledItemData();
    public InstalledItemData InstalledItem
    {
      get { return installedItem; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class InstalledContainerData
    {
      /// <summary>
      /// Shows the container's name, or its ContainerID when Container is null, then the time and
      /// material multipliers in that order; for example, ID 60003760 with multipliers 1 and 1.1
      /// gives "60003760 (T;M: 1;1.1)". The doubles use the current culture's number format.
      /// </summary>
      public override string ToString()
      {
        string name = ContainerID.ToString();

        if (Container != null)
          name = Container.Name;

        return name  + " (T;M: " + TimeMultiplier + ";" + MaterialMultiplier + ")"; 
      }

      private AssemblyLineGroup assemblyLine;
      public AssemblyLineGroup AssemblyLine
      {
        get { return assemblyLine; }
        set { assemblyLine = value; }
      }

      private int assemblyLineID;
      public int AssemblyLineID
      {
        get { return assemblyLineID; }
        set { assemblyLineID = value; }
      }

      private Station container;
      public Station Container
      {
        get { return container; }
        set { container = value; }
      }

      private long containerID;
      public long ContainerID
      {
        get { return containerID; }
        set { containerID = value; }
      }

      private SolarSystem containerLocation;
      public SolarSystem ContainerLocation
      {
        get { return containerLocation; }
        set { containerLocation = value; }
      }

      private long containerLocationID;
      public long ContainerLocationID
      {
        get { return containerLocationID; }
        set { containerLocationID = value; }
      }
      
      private ProductType containerType;
      public ProductType ContainerType
      {
        get { return containerType; }
        set { containerType = value; }
      }

      private int containerTypeID;
      public int ContainerTypeID
      {
        get { return containerTypeID; }
        set { containerTypeID = value; }
      }

      private SolarSystem installedInSolarSystem;
      public SolarSystem InstalledInSolarSystem
      {
        get { return installedInSolarSystem; }
        set { installedInSolarSystem = value; }
      }

      private int installedInSolarSystemID;
      public int InstalledInSolarSystemID
      {
        get { return installedInSolarSystemID; }
        set { installedInSolarSystemID = value; }
      }

      /// <summary>
      /// This is the location-side factor; the job keeps CharacterMaterialMultiplier separately,
      /// and nothing in this class combines the two.
      /// </summary>
      private double materialMultiplier;
      public double MaterialMultiplier
      {
        get { return materialMultiplier; }
        set { materialMultiplier = value; }
      }

      /// <summary>
      /// This is the location-side factor; CharacterTimeMultiplier is held on the job, and nothing
      /// here multiplies them together.
      /// </summary>
      private double timeMultiplier;
      public double TimeMultiplier
      {
        get { return timeMultiplier; }
        set { timeMultiplier = value; }
      }
    }
    /// <summary>
    /// Like InstalledItem, this object is created with the job and has no setter, so it is never
    /// null.
    /// </summary>
    private InstalledContainerData installLocation = new InstalledContainerData();
    public InstalledContainerData InstallLocation
    {
      get { return installLocation; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OutputData
    {
      /// <summary>
      /// Shows the name, or the numeric ItemTypeID, followed by the run count; for example,
      /// unresolved type 587 with 10 runs gives "587 - 10".
      /// </summary>
      public override string ToString()
      {
        string name = ItemTypeID.ToString();

        if (ItemType != null)
          name = ItemType.Name;

        return name
          + " - " + Runs;
      }

      private int flag;
      public int Flag
      {
        get { return flag; }
        set { flag = value; }
      }

      private ProductType itemType;
      public ProductType ItemType
      {
        get { return itemType; }
        set { itemType = value; }
      }

      private int itemTypeID;
      public int ItemTypeID
      {
        get { return itemTypeID; }
        set { itemTypeID = value; }
      }
      
      private int licensedProductionRuns;
      public int LicensedProductionRuns
      {
        get { return licensedProductionRuns; }
        set { licensedProductionRuns = value; }
      }

      private Station location;
      public Station Location
      {
        get { return location; }
        set { location = value; }
      }

      private long locationID;
      public long LocationID
      {
        get { return locationID; }
        set { locationID = value; }
      }

      private int runs;
      public int Runs
      {
        get { return runs; }
        set { runs = value; }
      }
    }
    /// <summary>
    /// Created with the job and has no setter, so readers fill this instance in place.
    /// </summary>
    private OutputData output = new OutputData();
    public OutputData Output
    {
      get { return output; }
    }

    /// <summary>
    /// The explicit values 0 and 1 let a numeric status be cast directly. A cast from any other
    /// number is still stored but matches neither name.
    /// </summary>
    public enum CompletedStatusType
    {
      IncompleteFailed = 0,
      Normal = 1
    }

    private Activity activity;
    public Activity Activity
    {
      get { return activity; }
      set { activity = value; }
    }

    private double characterMaterialMultiplier;
    public double CharacterMaterialMultiplier
    {
      get { return characterMaterialMultiplier; }
      set { characterMaterialMultiplier = value; }
    }

    private double characterTimeMultiplier;
    public double CharacterTimeMultiplier
    {
      get { return characterTimeMultiplier; }
      set { characterTimeMultiplier = value; }
    }

    private CompletedStatusType completedStatus;
    public CompletedStatusType CompletedStatus
    {
      get { return completedStatus; }
      set { completedStatus = value; }
    }

    private long installerID;
    public long InstallerID
    {
      get { return installerID; }
      set { installerID = value; }
    }

    private DateTime installTime;
    public DateTime InstallTime
    {
      get { return installTime; }
      set { installTime = value; }
    }

    /// <summary>
    /// Each LocalTime property is computed on every read from its stored time plus
    /// EveApiBase.UtcTimeDifference, so it follows changes to that offset. Write to the stored
    /// property, not to this one.
    /// </summary>
    public DateTime InstallTimeLocalTime
    {
      get { return InstallTime + EveApiBase.UtcTimeDifference; }
    }

    /// <summary>
    /// IsCompleted, IsCompletedSuccessfully and CompletedStatus are independent fields; none of
    /// them is derived from another.
    /// </summary>
    private bool isCompleted;
    public bool IsCompleted
    {
      get { return isCompleted; }
      set { isCompleted = value; }
    }

    private bool isCompletedSuccessfully;
    public bool IsCompletedSuccessfully
    {
      get { return isCompletedSuccessfully; }
      set { isCompletedSuccessfully = value; }
    }

    private long jobID;
    public long JobID
    {
      get { return jobID; }
      set { jobID = value; }
    }

    private DateTime productionBegin;
    public DateTime ProductionBegin
    {
      get { return productionBegin; }
      set { productionBegin = value; }
    }

    public DateTime ProductionBeginLocalTime
    {
      get { return ProductionBegin + EveApiBase.UtcTimeDifference; }
    }

    private DateTime productionEnd;
    public DateTime ProductionEnd
    {
      get { return productionEnd; }
      set { productionEnd = value; }
    }

    public DateTime ProductionEndLocalTime
    {
      get { return ProductionEnd + EveApiBase.UtcTimeDifference; }
    }

    private DateTime productionPause;
    public DateTime ProductionPause
    {
      get { return productionPause; }
      set { productionPause = value; }
    }

    /// <summary>
    /// When ProductionPause was never set it is DateTime.MinValue, and adding a negative offset to
    /// it throws ArgumentOutOfRangeException.
    /// </summary>
    public DateTime ProductionPauseLocalTime
    {
      get { return ProductionPause + EveApiBase.UtcTimeDifference; }
    }
  }
}
