/*
 * Lists the error codes the API layer can report, grouped by numeric range: 100s for input errors,
 * 200s for authentication, 500s for internal failures, 900s for denied or temporary states, and
 * negative values for client-side failures. None (0) means no error, and Unknown (-1) is the
 * fallback. Three marker members share values with the first code of their range, so the same
 * number has two names.
 */
namespace SelraZo.Live
{
	public enum EveApiError
	{
        /// <summary>
        /// Security level not high enough
        /// </summary>
		AuthenticationSecurityLevelNotHighEnough = 200,

		AuthenticationCharacterDoesNotBelongToAccount = 201,

		AuthenticationCachedApiKeyAuthenticationFailure = 202,

		AuthenticationFailure = 203,

		AuthenticationFailure2 = 204,

		AuthenticationFailureFinal = 205,

		AuthenticationCharacterMustHaveAccountantOrJuniorAccountantRoles = 206,

		AuthenticationNotAvailableForNpcCorporations = 207,

		AuthenticationCharacterMustHaveAccountantOrJuniorAccountantOrTraderRoles = 208,

		AuthenticationCharacterMustBeDirectorOrCeo = 209,

		AuthenticationFailure3 = 210,

		AuthenticationLoginDeniedByAccoutStatus = 211,

		AuthenticationFailureFinal2 = 212,

		AuthenticationCharacterMustHaveFactoryManagerRole = 213,

		AuthenticationCorporationNotPartOfAlliance = 214,

		/// <summary>
		/// The client-side errors take -91 through -99, below zero so they cannot collide with any
		/// server-side code.
		/// </summary>
		ClientCacheFileCreationError = -91,

		ClientCacheFileExpired = -92,

		ClientCacheFileInvalidVersion = -93,

		ClientCacheFileInvalid = -94,

		ClientIncompatibleVersionError = -95,

		ClientMissingCacheFile = -96,

		ClientMissingFileError = -97,

		ClientMissingAuthenticationDataError = -98,

		ClientDownloadError = -99,

		/// <summary>
		/// The 900-range codes are the same range that ServerErrorTemporary marks below.
		/// </summary>
		DeniedBetaInProgressAccess = 900,

		DeniedWebSiteDatabaseTemporarilyDisabled = 901,

		DeniedBackendDatabaseTemporarilyDisabled = 902,

		DeniedCacheNotObeyed = 903,

		DeniedUserForcedTestError = 999,

		/// <summary>
		/// Input errors run without gaps from 100 to 125.
		/// </summary>
		InputExpectedBeforeRefID0 = 100,

		InputWalletExhausted = 101,

		InputExpectedBeforeRefID = 102,

		InputAlreadyReturnedOneWeekOfData = 103,

		InputKeyNotFound = 104,

		InputInvalidCharacterID = 105,

		InputMustProvideUserID = 106,

		InputInvalidBeforeRefID = 107,

		InputInvalidAccountKey = 108,

		InputInvalidAccountKeyRange = 109,

		InputInvalidBeforeTransID = 110,

		InputInvalidInteger = 111,

		InputVersionMismatch = 112,

		InputVersionEscalationNotAllowed = 113,

		InputInvalidItemID = 114,

		InputAlreadyDownloadedAssets = 115,

		InputAlreadyDownloadedIndustryJobs = 116,

		InputAlreadyDownloadedMarketOrders = 117,

		InputExpectedBeforeKillID = 118,

		InputKillsExhausted = 119,

		InputUnexpectedBeforeKillID = 120,

		InputInvalidBeforeKillID = 121,

		InputInvalidMissingNamesList = 122,

		InputInvalidMissingIDList = 123,

		InputInvalidCharacterNotEnlistedInFactionalWar = 124,

		InputInvalidCorporationNotEnlistedInFactionalWar = 125,

		/// <summary>
		/// Internal errors run without gaps from 500 to 534.
		/// </summary>
		InternalGetNameInvalid = 500,

		InternalGetIDInvalid = 501,

		InternalCacheUntilInvalid = 502,

		InternalGetSkillpointsForLevelInvalid = 503,

		InternalGetRaceInvalid = 504,

		InternalGetGenderInvalid = 505,

		InternalGetBloodlineInvalid = 506,

		InternalGetAttributeNameInvalid = 507,

		InternalGetRefTypeInvalid = 508,

		InternalAttributeIDNullInvalid = 509,

		InternalCharacterNoCorporation = 510,

		InternalAccountCanQueryInvalid = 511,

		InternalCharIDInvalid = 512,

		InternalRoleInvalid = 513,

		InternalCorpIDInvalid = 514,

		InternalUserIDInvalid = 515,

		InternalUserInformation = 516,

		InternalCSVInvalid = 517,

		InternalTQTimeUnavailable = 518,

		InternalGetStarbaseInvalid = 519,

		InternalUnexpectedDatabaseError = 520,

		InternalInvalidUserNamePassword = 521,

		InternalRetrieveCharacterFailed = 522,

		InternalRetrieveCorporationFailed = 523,

		InternalRetrieveFactionMemberFailed = 524,

		InternalNotificationsNotYetAccessible = 525,

		InternalMailNotYetAccessible = 526,

		InternalContactNotificationsNotYetAccessible = 527,

		InternalContactListNotYetAccessible = 528,

		InternalCalendarListNotAccessible = 529,

		InternalCalendarListNotFilledWithEvents = 530,

		InternalCalendarListEventIDInvalidOrInaccessible = 531,

		InternalCalendarListAttendeesCurrentlyNotAccessible = 532,

		InternalCalendarEventIdInvalid = 533,

		InternalCalendarEventUnsufficientRightsForNonPersonalEvent = 534,

		/// <summary>
		/// ServerErrorNotSpecified takes -10, apart from the client range. The three members that
		/// follow reuse 200, 500 and 900, the values of AuthenticationSecurityLevelNotHighEnough,
		/// InternalGetNameInvalid and DeniedBetaInProgressAccess. As a result, comparing to those
		/// names matches the first code of each range, and ToString on such a value may return
		/// either name.
		/// </summary>
		ServerErrorNotSpecified = -10,

		/// <summary>
		/// The lowest code of the authentication errors (200s).
		/// </summary>
		ServerErrorRequestDenied = 200,

		/// <summary>
		/// The lowest code of the internal server errors (500s).
		/// </summary>
		ServerErrorInternalFailure = 500,

		/// <summary>
		/// The lowest code of the temporary errors (900s).
		/// </summary>
		ServerErrorTemporary = 900,

		/// <summary>
		/// Zero is also the default of the enum, so an unset EveApiError reads as None.
		/// </summary>
		None = 0,

		Unknown = -1
	}
}          
