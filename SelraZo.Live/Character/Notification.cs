using System;
using System.ComponentModel;

namespace SelraZo.Live.Character
{
  /// <summary>
  /// One in-game notification header; the body text is not held here.
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class Notification
  {
    /// <summary>
    /// Unread items get a trailing "(unread)" marker so they stand out in lists.
    /// </summary>
    public override string ToString()
    {
      if (IsRead)
        return SentDate + ": " + Type;
      else
        return SentDate + ": " + Type + " (unread)";
    }

    private bool isRead;
    public bool IsRead
    {
      get { return isRead; }
      set { isRead = value; }
    }

    private long notificationID;
    public long NotificationID
    {
      get { return notificationID; }
      set { notificationID = value; }
    }

    private long senderID;
    public long SenderID
    {
      get { return senderID; }
      set { senderID = value; }
    }

    private DateTime sentDate;
    public DateTime SentDate
    {
      get { return sentDate; }
      set { sentDate = value; }
    }
    /// <summary>
    /// SentDate is UTC; this adds EveApiBase.UtcTimeDifference for display.
    /// </summary>
    public DateTime SentDateLocalTime
    {
      get { return SentDate + EveApiBase.UtcTimeDifference; }
    }

    /// <summary>
    /// Each value is the numeric type code sent by the service, so members are matched by number,
    /// not by name or order. Entries are listed alphabetically, which leaves the numbers out of
    /// sequence. Codes that have no member here still cast into the enum and print as plain
    /// numbers. Keep existing values unchanged when adding members, since data read earlier relies
    /// on them.
    /// </summary>
    public enum NotificationType
    {
      /// <summary>An agent has findings for you</summary>
      AgentLocatesCharacter = 69,
      /// <summary>An agent has offered you a mission</summary>
      AgentMissionOfferExpires = 71,
      /// <summary>You have accepted an agent mission and have limited time to complete it. If you do not complete it in time, you will lose standing with the agent.</summary>
      AgentMissionTimesOut = 72,
      /// <summary>An agent has found a document you may be interested in and has moved to another station</summary>
      AgentMoved = 66,
      /// <summary>An agent offers you a storyline mission</summary>
      AgentOffersStorylineMission = 73,
      /// <summary>An agent has offered you a research mission and you have limited time to contact the agent.</summary>
      AgentResearchMissionAvailable = 70,
      /// <summary>Your alliance's POS ... is anchoring at.</summary>
      AllianceAnchoringAlert = 45,
      /// <summary>Alliance Maintenance Bill</summary>
      AllianceMaintenanceBill = 4,
      /// <summary>Alliance structure ... becomes invulnerable in .. hours.</summary>
      AllianceStructureTurnsInvulnerable = 47,
      /// <summary>Alliance structure ... becomes vulnerable in ... hours.</summary>
      AllianceStructureTurnsVulnerable = 46,
      /// <summary>Alliance War Declared</summary>
      AllianceWarDeclared = 5,
      /// <summary>Alliance War invalidated by CONCORD</summary>
      AllianceWarInvalidatedByConcord = 8,
      /// <summary>Alliance War Retraction</summary>
      AllianceWarRetracted = 7,
      /// <summary>Alliance war surrender</summary>
      AllianceWarSurrender = 6,
      /// <summary>Bill Issued by a Character (Paid)</summary>
      BillIssuedByCharacterPaid = 12,
      /// <summary>Bill Issued by a Corporation or Alliance (Paid)</summary>
      BillIssuedByCorporationOrAlliancePaid = 13,
      /// <summary>Bill Issued to a character</summary>
      BillIssuedToCharacter = 9,
      /// <summary>Bill Issued to a corporation or alliance</summary>
      BillIssuedToCorporationOrAlliance = 10,
      /// <summary>Bill Not Paid because there's not enough ISK available</summary>
      BillNotPaidNotEnoughISK = 11,
      /// <summary>You receive Bounty Payment of .. ISK</summary>
      BountyClaimed = 14,
      /// <summary>Character deleted</summary>
      CharacterDeleted = 2,
      /// <summary>You have activated your .. clone, located at ...</summary>
      CloneActivated = 15,
      /// <summary>One of your jump clones located in one of your destroyed stations is gone</summary>
      CloneJumpCloneDestroyed = 56,
      /// <summary>One of your jump clones located in one of your dead player's space structure is gone</summary>
      CloneJumpCloneDestroyed2 = 57,
      /// <summary>Your clone was revoked while it was located in a Corporation Office to which you no longer have access</summary>
      CloneRevokedByStationManager = 51,
      /// <summary>Your clones were revoked while they were located in a Corporation Office to which you no longer have access</summary>
      CloneRevokedByStationManager2 = 53,
      /// <summary>Someone is trying to retrieve a container password.</summary>
      ContainerPasswordRetrieval = 32,
      /// <summary>Contraband in Cargo / Low Standings</summary>
      ContrabandOrLowStandingsCauseAttackOrConfiscation = 33,
      /// <summary>Corporation Application Accepted</summary>
      CorpApplicationAccepted = 18,
      /// <summary>Corporation Application For a New Member</summary>
      CorpApplicationNewMember = 16,
      /// <summary>The CEO has rejected your application</summary>
      CorpApplicationRejected = 17,
      /// <summary>CEO votes revoked during voting</summary>
      CorpCEOVotesRevokedDuringVoting = 26,
      /// <summary>Dividend liquidation sent to shareholders</summary>
      CorpDividendLiquidationSentToShareholders = 23,
      /// <summary>Dividend Payout sent to shareholders</summary>
      CorpDividendPayoutSentToShareholders = 24,
      /// <summary>Corp Liquidation</summary>
      CorpLiquidation = 85,
      /// <summary>Corporation member clones moved between stations</summary>
      CorpMemberClonesMovedBetweenStations = 52,
      /// <summary>You have a new CEO</summary>
      CorpNewsNewCEO = 22,
      /// <summary>Corporation News Report</summary>
      CorpNewsReport = 20,
      /// <summary>Corporation Office Lease Expiration Notice</summary>
      CorpOfficeLeaseExpirationNotice = 50,
      /// <summary>Corporation member leaves</summary>
      CorpPlayerLeaves = 21,
      /// <summary>Corporation Tax Rate Change</summary>
      CorpTaxRateChanged = 19,
      /// <summary>A ballot has been filed</summary>
      CorpVoteCreated = 25,
      /// <summary>You have received a Corp Wars You're target has Declared War!</summary>
      CorpWarDeclared = 27,
      /// <summary>Corporation war invalidated by CONCORD</summary>
      CorpWarInvalidatedByConcord = 31,
      /// <summary>War against a corp has finished...</summary>
      CorpWarRetracts = 30,
      /// <summary>A war against a corp has started...</summary>
      CorpWarStarted = 28,
      /// <summary>A war against a corp has finished...</summary>
      CorpWarSurrenders = 29,
      /// <summary>You killed a character that was too low in faction standing</summary>
      FactionalWarfareCharacterKickedTooLowStanding = 61,
      /// <summary>Character Rank Gained</summary>
      FactionalWarfareCharacterRankGained = 65,
      /// <summary>Character Rank Lost</summary>
      FactionalWarfareCharacterRankLost = 64,
      /// <summary>You reached a low standing against a Faction in Faction Lists</summary>
      FactionalWarfareCharacterWarnedTooLowStanding = 63,
      /// <summary>A corporation was accepted into your faction</summary>
      FactionalWarfareCorporationJoining = 58,
      /// <summary>A corporation was removed from your faction because it dropped to low standing</summary>
      FactionalWarfareCorporationKickedTooLowStanding = 60,
      /// <summary>A corporation left your faction to join another one</summary>
      FactionalWarfareCorporationLeaving = 59,
      /// <summary>A corporation has requested to join your faction</summary>
      FactionalWarfareCorporationRequestsJoining = 81,
      /// <summary>A corporation has withdrawn their request to join your faction</summary>
      FactionalWarfareCorporationRequestsJoiningWithdrawn = 83,
      /// <summary>A corporation has requested to leave your faction</summary>
      FactionalWarfareCorporationRequestsLeaving = 82,
      /// <summary>A corporation has withdrawn their request to leave your faction</summary>
      FactionalWarfareCorporationRequestsLeavingWithdrawn = 84,
      /// <summary>Your corporation reached a low standing against a Faction in Faction Lists</summary>
      FactionalWarfareCorporationWarnedTooLowStanding = 62,
      /// <summary>You have received a medal</summary>
      GiveMedalToCharacter = 3,
      /// <summary>An insurance contract for a ship has run out.</summary>
      InsuranceContractExpired = 54,
      /// <summary>An insurance contract you purchased has been invalidated due to the ship being replaced.</summary>
      InsuranceContractInvalidated = 36,
      /// <summary>An insurance contract was issued covering one of your ships.</summary>
      InsuranceContractIssued = 55,
      /// <summary>You have lost a ship and still have insurance for it.</summary>
      InsurancePayedShipDestroyed = 35,
      /// <summary>You have won ISK in a duel.</summary>
      InsuranceFirstShip = 34,
      /// <summary>CHRMessage Creation Tutorial delivered</summary>
      MessageCharacterCreationTutorial = 74,
      /// <summary>Mass transaction reversal message</summary>
      MessageMassTransactionReversal = 67,
      /// <summary>Contract reward refund.</summary>
      MessageReimbursement = 68,
      /// <summary>Sovereignty Bill LATE – Alliance</summary>
      SovereigntyBillLateAlliance = 39,
      /// <summary>Sovereignty Bill LATE – Corporation</summary>
      SovereigntyBillLateCorporation = 40,
      /// <summary>Sovereignty claim aquired</summary>
      SovereigntyClaimAquiredAlliance = 43,
      /// <summary>Sovereignty claim aquired</summary>
      SovereigntyClaimAquiredCorporation = 44,
      /// <summary>Sovereignty claim fails</summary>
      SovereigntyClaimFailsAlliance = 37,
      /// <summary>Sovereignty claim fails</summary>
      SovereigntyClaimFailsCorporation = 38,
      /// <summary>Sovereignty claim lost</summary>
      SovereigntyClaimLostAlliance = 41,
      /// <summary>Sovereignty claim lost</summary>
      SovereigntyClaimLostCorporation = 42,
      /// <summary>A Sov disruptor has been anchored in a player outpost and is causing a disturbance.</summary>
      SovereigntyDisruptorAnchored = 48,
      /// <summary>Citadel attack</summary>
      StationAggression = 77,
      /// <summary>Citadel attack on an object</summary>
      StationAggression2 = 80,
      /// <summary>Citadel conquered by new owner</summary>
      StationConquered = 79,
      /// <summary>Citadel anchor or unanchor started, or complete</summary>
      StationStateChange = 78,
      /// <summary>Structure won or lost.</summary>
      StructureWonLost = 49,
      /// <summary>Player Tower under attack</summary>
      TowerAlert = 75,
      /// <summary>Player Tower Fuel at low levels</summary>
      TowerResourceAlert = 76,
      /// <summary>An Infrastructure Hub is under attack</summary>
      UnderAttackInfrastructureHub = 88,
      /// <summary>Sov Claim Blockades Under Attack</summary>
      UnderAttackSovereigntyBlockadeUnit = 87,
      /// <summary>Sov Claim Seizures under attack</summary>
      UnderAttackTerritorialClaimUnit = 86
    }
    /// <summary>
    /// Holds the raw code cast to NotificationType; it may be a value with no named member.
    /// </summary>
    private NotificationType type;
    public NotificationType Type
    {
      get { return type; }
      set { type = value; }
    }
  }
}
