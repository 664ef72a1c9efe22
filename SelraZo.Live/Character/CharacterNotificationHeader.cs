/*
 * Holds the header of one character notification: the read flag, IDs, the sent time and the
 * notification kind. ToString builds a one-line label from the raw sent time and the kind, marking
 * unread entries. SentDateLocalTime offers the same time shifted by EveApiBase.UtcTimeDifference.
 * The nested NotificationType enum gives names to the numeric kinds 1 through 130.
 */
using System;

namespace SelraZo.Live.Character
{
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

	public class CharacterNotificationHeader
	{
		public bool IsRead { get; set; }
		public long NotificationID { get; set; }
		public long SenderID { get; set; }
		public DateTime SentDate { get; set; }
		/// <summary>
		/// TypeID and Type are independent properties; nothing in this class derives one from the
		/// other, so code that fills a header has to set both for them to agree.
		/// </summary>
		public int TypeID { get; set; }

		public NotificationType Type { get; set; }

		/// <summary>
		/// Uses the raw SentDate, not SentDateLocalTime, so the printed time carries no offset. For
		/// example, a read header of kind KillRightEarned gives "&lt;SentDate&gt;:
		/// KillRightEarned", and the same header unread gives "&lt;SentDate&gt;: KillRightEarned
		/// (unread)". Type prints by name when the value is defined in the enum and as its number
		/// otherwise.
		/// </summary>
		public override string ToString()
		{
			if (this.IsRead)
			{
				return this.SentDate + ": " + this.Type;
			}
			else
			{
				return this.SentDate + ": " + this.Type + " (unread)";
			}
		}

        /// <summary>
        /// Recomputed on each read as SentDate plus EveApiBase.UtcTimeDifference; it is read-only
        /// and stores nothing.
        /// </summary>
        public DateTime SentDateLocalTime
        {
            get
            {
                return this.SentDate + EveApiBase.UtcTimeDifference;
            }
        }

		/// <summary>
		/// Members run without gaps from 1 to 130, and none is defined as 0. A header whose Type
		/// was never assigned therefore holds 0, which ToString prints as "0". Any integer outside
		/// 1 to 130 cast to this enum is accepted by the language and also prints as its number.
		/// Names ending in "2" are separate members with their own values, not aliases of the
		/// members they resemble.
		/// </summary>
		public enum NotificationType
		{
			Legacy = 1,
			CharacterDeleted = 2,
			GiveMedalToCharacter = 3,
			AllianceMaintenanceBill = 4,
			AllianceWarDeclared = 5,
			AllianceWarSurrender = 6,
			AllianceWarRetracted = 7,
			AllianceWarInvalidatedByConcord = 8,
			BillIssuedToACharacter = 9,
			BillIssuedToCorporationOrAlliance = 10,
			BillNotPaidBecauseTheresNotEnoughISKAvailable = 11,
			BillIssuedByACharacterPaid = 12,
			BillIssuedByACorporationOrAlliancePaid = 13,
			BountyClaimed = 14,
			CloneActivated = 15,
			NewCorpMemberApplication = 16,
			CorpApplicationRejected = 17,
			CorpApplicationAccepted = 18,
			CorpTaxRateChanged = 19,
			CorpNewsReportTypicallyForShareholders = 20,
			PlayerLeavesCorp = 21,
			CorpNewsNewCEO = 22,
			CorpDividendLiquidationSentToShareholders = 23,
			CorpDividendPayoutSentToShareholders = 24,
			CorpVoteCreated = 25,
			CorpCEOVotesRevokedDuringVoting = 26,
			CorpDeclaresWar = 27,
			CorpWarHasStarted = 28,
			CorpSurrendersWar = 29,
			CorpRetractsWar = 30,
			CorpWarInvalidatedByConcord = 31,
			ContainerPasswordRetrieval = 32,
			ContrabandOrLowStandingsCauseAnAttackOrItemsBeingConfiscated = 33,
			FirstShipInsurance = 34,
			ShipDestroyedInsurancePayed = 35,
			InsuranceContractInvalidatedRunsOut = 36,
			SovereigntyClaimFailsAlliance = 37,
			SovereigntyClaimFailsCorporation = 38,
			SovereigntyBillLateAlliance = 39,
			SovereigntyBillLateCorporation = 40,
			SovereigntyClaimLostAlliance = 41,
			SovereigntyClaimLostCorporation = 42,
			SovereigntyClaimAcquiredAlliance = 43,
			SovereigntyClaimAcquiredCorporation = 44,
			AllianceAnchoringAlert = 45,
			AllianceStructureTurnsVulnerable = 46,
			AllianceStructureTurnsInvulnerable = 47,
			SovereigntyDisruptorAnchored = 48,
			StructureWonLost = 49,
			CorpOfficeLeaseExpirationNotice = 50,
			CloneContractRevokedByStationManager = 51,
			CorpMemberClonesMovedBetweenStations = 52,
			CloneContractRevokedByStationManager2 = 53,
			InsuranceContractExpired = 54,
			InsuranceContractIssued = 55,
			JumpCloneDestroyed = 56,
			JumpCloneDestroyed2 = 57,
			CorporationJoiningFactionalWarfare = 58,
			CorporationLeavingFactionalWarfare = 59,
			CorporationKickedFromFactionalWarfareOnStartupBecauseOfTooLowStandingToTheFaction = 60,
			CharacterKickedFromFactionalWarfareOnStartupBecauseOfTooLowStandingToTheFaction = 61,
			CorporationInFactionalWarfareWarnedOnStartupBecauseOfTooLowStandingToTheFaction = 62,
			CharacterInFactionalWarfareWarnedOnStartupBecauseOfTooLowStandingToTheFaction = 63,
			CharacterLosesFactionalWarfareRank = 64,
			CharacterGainsFactionalWarfareRank = 65,
			AgentHasMoved = 66,
			MassTransactionReversalMessage = 67,
			ReimbursementMessage = 68,
			AgentLocatesACharacter = 69,
			ResearchMissionBecomesAvailableFromAnAgent = 70,
			AgentMissionOfferExpires = 71,
			AgentMissionTimesOut = 72,
			AgentOffersAStorylineMission = 73,
			TutorialMessageSentOnCharacterCreation = 74,
			TowerAlert = 75,
			TowerResourceAlert = 76,
			StationServiceAggressionMessage = 77,
			StationStateChangeMessage = 78,
			StationConqueredMessage = 79,
			StationAggressionMessage = 80,
			CorporationRequestsJoiningFactionalWarfare = 81,
			CorporationRequestsLeavingFactionalWarfare = 82,
			CorporationWithdrawingARequestToJoinFactionalWarfare = 83,
			CorporationWithdrawingARequestToLeaveFactionalWarfare = 84,
			CorporationLiquidation = 85,
			TerritorialClaimUnitUnderAttack = 86,
			SovereigntyBlockadeUnitUnderAttack = 87,
			InfrastructureHubUnderAttack = 88,
			ContactAddNotification = 89,
			ContactEditNotification = 90,
			IncursionCompleted = 91,
			CorpKicked = 92,
			CustomsOfficeHasBeenAttacked = 93,
			CustomsOfficeHasEnteredReinforced = 94,
			CustomsOfficeHasBeenTransferred = 95,
			FWAllianceWarning = 96,
			FWAllianceKick = 97,
			AllWarCorpJoinedMsg = 98,
			AllyJoinedDefender = 99,
			AllyHasJoinedAWarAggressor = 100,
			AllyJoinedWarAlly = 101,
			NewWarSystemEntityIsOfferingAssistanceInAWar = 102,
			WarSurrenderOffer = 103,
			WarSurrenderDeclined = 104,
			FacWarLPPayoutKill = 105,
			FacWarLPPayoutEvent = 106,
			FacWarLPDisqualifiedEventd = 107,
			FacWarLPDisqualifiedKill = 108,
			AllianceContractCancelled = 109,
			WarAllyDeclinedOffer = 110,
			YourBountyClaimed = 111,
			BountyPlacedChar = 112,
			BountyPlacedCorp = 113,
			BountyPlacedAlliance = 114,
			KillRightAvailable = 115,
			KillRightAvailableOpen = 116,
			KillRightEarned = 117,
			KillRightUsed = 118,
			KillRightUnavailable = 119,
			KillRightUnavailableOpen = 120,
			DeclareWar = 121,
			OfferedSurrender = 122,
			AcceptedSurrender = 123,
			MadeWarMutual = 124,
			RetractsWar = 125,
			OfferedToAlly = 126,
			AcceptedAlly = 127,
			CharacterApplicationAcceptMessage = 128,
			CharacterApplicationRejectMessage = 129,
			CharacterApplicationWithdrawMessage = 130,
		}
	}
}
