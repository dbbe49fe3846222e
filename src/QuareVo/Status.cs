/*
 * Maps integer result codes to names: 0 is success, positive codes name failures of particular
 * steps, and negative codes name crashes, timeouts, and load or thread failures. Every member has
 * an explicit value, so reordering the members leaves their numbers unchanged. Casting an int that
 * has no member, such as 37, gives an unnamed Status value rather than an error.
 */
namespace QuareVo
{
    public enum Status
    {
        /// <summary>
        /// Zero is both success and default(Status), so a Status that was never set reads as
        /// eStatusISO_OK.
        /// </summary>
        eStatusISO_OK = 0,
        eStatusPISOGEN_NOT_SET = 1,
        eStatusINVALID_ISOTYPE = 2,
        eStatusNO_PROJECT = 3,
        eStatusIDFGEN_HANDSHAKE_FAILED = 4,
        eStatusNO_PCF = 5,
        eStatusISOGEN_GET_CURRENT_FAILED = 6,
        eStatusISOGEN_CD_PROGRAMS_FAILED = 7,
        eStatusISOGEN_HANDSHAKE_FAILED = 8,
        eStatusISOGEN_FAILED = 9,
        eStatusISOGEN_CD_BACK_FAILED = 10,
        eStatusIDFGEN_GET_CURRENT_FAILED = 11,
        eStatusIDFGEN_CD_PROGRAMS_FAILED = 12,
        eStatusIDFGEN_FAILED = 13,
        eStatusIDFGEN_CD_BACK_FAILED = 14,
        eStatusDEL_036_FAILED = 15,
        eStatusCREATE_IDX_FAILED = 16,
        eStatusCOPY_FLS_FAILED = 17,
        eStatusISOGEN_AND_CD_BACK_FAILED = 18,
        eStatusPISOGEN_HANDSHAKE_FAILED = 19,
        eStatusUNKNOWN_ERROR = 20,
        eStatusPISOGEN_GET_CURRENT_FAILED = 21,
        eStatusPISOGEN_CD_PROGRAMS_FAILED = 22,
        eStatusPISOGEN_WRITE_BANNER_FAILED = 23,
        eStatusPISOGEN_CD_BACK_FAILED = 24,
        eStatusIGEN_INITIALISE_FAILED = 25,
        eStatusPISOGEN_INVALID_ROOT = 26,
        eStatusPISOGEN_SETENV_FAILED = 27,
        eStatusINVALID_FILE_EXTENSION = 28,
        eStatusIDFGEN_PCF_FILE_REQUIRED = 29,
        /// <summary>
        /// Numbering jumps from 29 to 60 here, and codes 30 to 53 appear further down in the POD
        /// and PISOGEN groups.
        /// </summary>
        eStatusFILE_DOES_NOT_EXIST = 60,
        eStatusISOGEN_IDF_OR_DAT_FILE_REQUIRED = 61,
        eStatusISOA2B_FAILED = 62,
        eStatusIDFGEN_UNITS_NOT_SET = 63,
        eStatusIDFGEN_LIMIT_EXCEEDED = 64,
        /// <summary>
        /// Codes -1 to -9 cover error, crash, timeout, thread-creation and load failures for ISOGEN
        /// and IDFGEN, so for example (Status)(-3) is eStatusISOGEN_TIMEOUT.
        /// </summary>
        eStatusISOGEN_ERROR = -1,
        eStatusISOGEN_CRASH = -2,
        eStatusISOGEN_TIMEOUT = -3,
        eStatusISOGEN_THREAD_CREATION_FAILURE = -4,
        eStatusISOGEN_LOAD_FAILURE = -5,
        eStatusIDFGEN_LOAD_FAILURE = -6,
        eStatusIDFGEN_CRASH = -7,
        eStatusIDFGEN_TIMEOUT = -8,
        eStatusIDFGEN_THREAD_CREATION_FAILURE = -9,
        /// <summary>
        /// This group tells a timeout in which the process was terminated (-1003) apart from one in
        /// which termination itself failed (-1004).
        /// </summary>
        eStatusEXTERNAL_PROCESS_CREATION_FAILURE = -1001,
        eStatusEXTERNAL_PROCESS_CRASH = -1002,
        eStatusEXTERNAL_PROCESS_TIMEOUT_TERMINATION_SUCCESS = -1003,
        eStatusEXTERNAL_PROCESS_TIMEOUT_TERMINATION_FAILURE = -1004,
        /// <summary>
        /// Although named a warning, 30 is positive, so a plain nonzero test counts it along with
        /// the failures.
        /// </summary>
        eStatusPOD_PROCESS_WARNING = 30,
        eStatusPOD_IDFTRANS_PROCESS_FAILED = 31,
        eStatusPOD_PODTRANS_PROCESS_FAILED = 32,
        eStatusPOD_PODGRAPHICS_LOAD_FAILED = 33,
        eStatusPOD_PODGRAPHICS_PROCESS_FAILED = 34,
        eStatusPOD_PODTRANS_NO_INTELLIGENCE = 35,
        eStatusPOD_PODGRAPHICSPROCESSOR_FAILED = 36,
        eStatusPISOGEN_GET_TEMP_PATH_FAILED = 41,
        eStatusPISOGEN_TEMP_PATH_NOT_EXIST = 42,
        eStatusPISOGEN_SETBOREUNITS_FAILED = 43,
        eStatusPISOGEN_FLS_UPDATE_FAILED = 44,
        eStatusPISOGEN_FLS_RESTORE_FAILED = 45,
        eStatusPISOGEN_GET_MESSAGE_ENTRY_FAILED = 46,
        eStatusPISOGEN_GET_OPL_ENTRY_FAILED = 47,
        eStatusCOPY_OPL_FAILED = 48,
        eStatusPISOGEN_UPDATE_FLS_ENTRY_FAILED = 49,
        eStatusPROJECT_DISK_FULL = 50,
        eStatusTEMP_DISK_FULL = 51,
        eStatusPISOGEN_GETBOREUNITS_FAILED = 52,
        eStatusCOPY_FILE_FAILED = 53,
        /// <summary>
        /// Codes 1000 to 1011 use the eStatusErr_ prefix and cover setup problems such as missing
        /// files, inconsistent units or drawing format, and options files with too many or too few
        /// switches.
        /// </summary>
        eStatusErr_PersonalIsogenFilesMissing = 1000,
        eStatusErr_InconsistentUnitsCombination = 1001,
        eStatusErr_InconsistentDrawingFormat = 1002,
        eStatusErr_CannotDeleteStdOutFile = 1003,
        eStatusErr_InvalidLineInOptionsFile = 1004,
        eStatusErr_TooManySwitchesInOptionsFile = 1005,
        eStatusErr_TooFewSwitchesInOptionsFile = 1006,
        eStatusErr_MS_EXE_not_defined = 1007,
        eStatusErr_USTATION_not_installed = 1008,
        eStatusErr_MS_EXE_without_slash = 1009,
        eStatusErr_PersonalIsogenFLSMissing = 1010,
        eStatusErr_PersonalIsogenOPTSMissing = 1011,
        eStatusISOGEN_DRAWING_FAILED = 1999,
        eStatusPISOGEN_INCOMPATIBLE_UNITS = 2001,
        /// <summary>
        /// The three disconnected-pipeline codes are consecutive, 2022 to 2024: one for the plain
        /// case and one each for the unconnected and resolved variants.
        /// </summary>
        eStatusIDFGEN_DISCONNECTED_PIPELINE = 2022,
        eStatusIDFGEN_DISCONNECTED_PIPELINE_UNCONNECTED = 2023,
        eStatusIDFGEN_DISCONNECTED_PIPELINE_RESOLVED = 2024
    }
}
