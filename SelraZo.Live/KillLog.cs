/*
 * Models one kill report: its ID, time and place, a single Victim, a list of Attackers, and a list
 * of DestroyedItems. Each destroyed item may hold its own Content list, which forms a tree of
 * containers and their contents. The victim and the attackers share their name and ID fields
 * through the abstract KillLogParticipant base. Typed references such as ShipType or SolarSystem
 * sit beside numeric IDs and may be left null, in which case DestroyedItem's display shows the ID.
 * The collections and the victim start non-null but have public setters, so callers can replace
 * them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using SelraZo.Map;
using SelraZo.Product;

namespace SelraZo.Live
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class KillLog
  {
    /// <summary>
    /// Reads Victim.CharacterName, so it throws if Victim has been set to null; a null name prints
    /// as just the time followed by a colon and a space.
    /// </summary>
    public override string ToString()
    {
      return KillTime + ": " + Victim.CharacterName;
    }

    /// <summary>
    /// Starts empty rather than null, so a new KillLog can be iterated before any attackers are
    /// added.
    /// </summary>
    private List<KillLogAttacker> attackers = new List<KillLogAttacker>();
    public List<KillLogAttacker> Attackers
    {
      get { return attackers; }
      set { attackers = value; }
    }

    private List<DestroyedItem> destroyedItems = new List<DestroyedItem>();
    public List<DestroyedItem> DestroyedItems
    {
      get { return destroyedItems; }
      set { destroyedItems = value; }
    }

    /// <summary>
    /// Abstract, so it is only instantiated through subclasses such as KillLogVictim and
    /// KillLogAttacker, which add the damage and ship fields.
    /// </summary>
    public abstract class KillLogParticipant
    {
      protected KillLogParticipant()
      {
      }

      /// <summary>
      /// A null AllianceName prints as empty parentheses; for example, a participant named X with
      /// no alliance gives "X ()".
      /// </summary>
      public override string ToString()
      {
        return CharacterName + " (" + AllianceName + ")";
      }

      /// <summary>
      /// The Alliance object, AllianceID and AllianceName are stored separately, and none of them
      /// is filled from the others.
      /// </summary>
      private Alliance alliance;
      public Alliance Alliance
      {
        get { return alliance; }
        set { alliance = value; }
      }

      private long allianceID;
      public long AllianceID
      {
        get { return allianceID; }
        set { allianceID = value; }
      }

      private string allianceName;
      public string AllianceName
      {
        get { return allianceName; }
        set { allianceName = value; }
      }

      private long characterID;
      public long CharacterID
      {
        get { return characterID; }
        set { characterID = value; }
      }

      private string characterName;
      public string CharacterName
      {
        get { return characterName; }
        set { characterName = value; }
      }

      private long corporationID;
      public long CorporationID
      {
        get { return corporationID; }
        set { corporationID = value; }
      }

      private string corporationName;
      public string CorporationName
      {
        get { return corporationName; }
        set { corporationName = value; }
      }
    }
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class KillLogVictim : KillLogParticipant
    {
      private long damageTaken;
      public long DamageTaken
      {
        get { return damageTaken; }
        set { damageTaken = value; }
      }

      private ProductType shipType;
      public ProductType ShipType
      {
        get { return shipType; }
        set { shipType = value; }
      }

      private int shipTypeID;
      public int ShipTypeID
      {
        get { return shipTypeID; }
        set { shipTypeID = value; }
      }
    }
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class KillLogAttacker : KillLogParticipant
    {
      private long damageDone;
      public long DamageDone
      {
        get { return damageDone; }
        set { damageDone = value; }
      }

      private bool finalBlow;
      public bool FinalBlow
      {
        get { return finalBlow; }
        set { finalBlow = value; }
      }

      private double securityStatus;
      public double SecurityStatus
      {
        get { return securityStatus; }
        set { securityStatus = value; }
      }

      private ProductType shipType;
      public ProductType ShipType
      {
        get { return shipType; }
        set { shipType = value; }
      }

      private int shipTypeID;
      public int ShipTypeID
      {
        get { return shipTypeID; }
        set { shipTypeID = value; }
      }

      private ProductType weaponType;
      public ProductType WeaponType
      {
        get { return weaponType; }
        set { weaponType = value; }
      }

      private int weaponTypeID;
      public int WeaponTypeID
      {
        get { return weaponTypeID; }
        set { weaponTypeID = value; }
      }
    }

    /// <summary>
    /// Starts as an empty victim, so ToString on a new KillLog does not throw.
    /// </summary>
    private KillLogVictim victim = new KillLogVictim();
    public KillLogVictim Victim
    {
      get { return victim; }
      set { victim = value; }
    }
    
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DestroyedItem
    {
      /// <summary>
      /// Uses the type's name, or the TypeID when Type is null. The container label depends only on
      /// Content being non-null, so an empty but non-null list still gives, for example, "587
      /// (Container)".
      /// </summary>
      public override string ToString()
      {
        string name = TypeID.ToString();

        if (Type != null)
          name = Type.Name;

        if (Content == null)
          return name;
        else
          return name + " (Container)";
      }

      /// <summary>
      /// ToString does not consult this field; only Content decides the container label.
      /// </summary>
      private ContainerType container;
      public ContainerType Container
      {
        get { return container; }
        set { container = value; }
      }

      /// <summary>
      /// Left null for plain items. A non-null list holds nested DestroyedItems, which can carry
      /// their own Content to any depth.
      /// </summary>
      private List<DestroyedItem> content;
      public List<DestroyedItem> Content
      {
        get { return content; }
        set { content = value; }
      }

      /// <summary>
      /// Kept separate from QuantityDropped, and this class never totals the two.
      /// </summary>
      private long quantityDestroyed;
      public long QuantityDestroyed
      {
        get { return quantityDestroyed; }
        set { quantityDestroyed = value; }
      }

      private long quantityDropped;
      public long QuantityDropped
      {
        get { return quantityDropped; }
        set { quantityDropped = value; }
      }

      private ProductType type;
      public ProductType Type
      {
        get { return type; }
        set { type = value; }
      }

      private int typeID;
      public int TypeID
      {
        get { return typeID; }
        set { typeID = value; }
      }
    }

    private long killID;
    public long KillID
    {
      get { return killID; }
      set { killID = value; }
    }

    private DateTime killTime;
    public DateTime KillTime
    {
      get { return killTime; }
      set { killTime = value; }
    }

    /// <summary>
    /// Computed on read as KillTime plus EveApiBase.UtcTimeDifference; the stored KillTime is not
    /// changed.
    /// </summary>
    public DateTime KillTimeLocalTime
    {
      get { return KillTime + EveApiBase.UtcTimeDifference; }
    }

    private Celestial moon;
    public Celestial Moon
    {
      get { return moon; }
      set { moon = value; }
    }

    /// <summary>
    /// Held as an int, unlike the long IDs used for kills and participants.
    /// </summary>
    private int moonID;
    public int MoonID
    {
      get { return moonID; }
      set { moonID = value; }
    }

    private SolarSystem solarSystem;
    public SolarSystem SolarSystem
    {
      get { return solarSystem; }
      set { solarSystem = value; }
    }

    private int solarSystemID;
    public int SolarSystemID
    {
      get { return solarSystemID; }
      set { solarSystemID = value; }
    }
  }
}
