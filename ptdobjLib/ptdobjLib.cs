/*
 * Declares the managed side of a COM object model for projects and translation memories. It has
 * delegate types that fix the signature and marshaling of each event callback raised by project
 * and memory collections, and integer enums whose numbers travel across the boundary as plain
 * ints. Nothing here holds state or runs logic. Some enums name a single choice, while others are
 * bit sets to be combined with bitwise OR.
 */
namespace ptdobjLib {
    /// <summary>
    /// ComVisible(false) keeps these delegate types out of what COM clients see. In marshals the
    /// argument only into the handler, and MarshalAs Interface passes the object as a COM interface
    /// pointer.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDProjectsEvents_OnAfterDeleteProjectEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPTDProject pProj);
    
    /// <summary>
    /// The before-delete handler gets only a 16-bit index, while the matching after-delete handler
    /// gets the removed object itself.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDProjectsEvents_OnBeforeDeleteProjectEventHandler([System.Runtime.InteropServices.In] short Index);
    
    /// <summary>
    /// New-project notification here carries a short index, whereas the Ctl project collection's
    /// new-project event passes the IPTDCtlProject object.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDProjectsEvents_OnNewProjectEventHandler([System.Runtime.InteropServices.In] short nIndex);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDProjectsEvents_OnProjectPropChangeEventHandler([System.Runtime.InteropServices.In] short Index);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDMemoriesEvents_OnNewMemoryEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPTDMemory pMem);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDMemoriesEvents_OnMemoryPropChangeEventHandler([System.Runtime.InteropServices.In] short Index);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDMemoriesEvents_OnBeforeDeleteMemoryEventHandler([System.Runtime.InteropServices.In] short Index);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDMemoriesEvents_OnAfterDeleteMemoryEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPTDMemory pMem);
    
    /// <summary>
    /// Unlike every other delegate in this namespace, this one returns an int, so a handler hands a
    /// value back to whoever raises the event. It receives both the existing memory and the
    /// incoming one.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate int _IPTDMemoriesEvents_OnOverwriteMemoryEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPTDMemory pOld, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPTDMemory pNew);
    
    /// <summary>
    /// The Ctl memory events mirror the IPTDMemory events with IPTDCtlMemory arguments, but there
    /// is no Ctl counterpart of the overwrite callback.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDCtlMemoriesEvents_OnNewMemoryEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPTDCtlMemory pMem);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDCtlMemoriesEvents_OnMemoryPropChangeEventHandler([System.Runtime.InteropServices.In] short Index);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDCtlMemoriesEvents_OnBeforeDeleteMemoryEventHandler([System.Runtime.InteropServices.In] short Index);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDCtlMemoriesEvents_OnAfterDeleteMemoryEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPTDCtlMemory pMem);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDCtlProjectsEvents_OnNewProjectEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPTDCtlProject pProject);
    
    /// <summary>
    /// The parameter is named Props rather than Index, yet it has the same short type as the other
    /// property-change events.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDCtlProjectsEvents_OnProjectPropChangeEventHandler([System.Runtime.InteropServices.In] short Props);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDCtlProjectsEvents_OnBeforeDeleteProjectEventHandler([System.Runtime.InteropServices.In] short Index);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPTDCtlProjectsEvents_OnAfterDeleteProjectEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPTDCtlProject pProject);
    
    /// <summary>
    /// These enums reach the other side as ints, so the numbers, not the names, form the contract,
    /// and renumbering a member changes what is sent.
    /// </summary>
    public enum tagCONVERTERID : int {
        CONVERTERID_SEGMENTS = 1,
        CONVERTERID_TMX = 2,
        CONVERTERID_TXT = 3,
    }
    
    /// <summary>
    /// NO_MATCH is 0 while the other members start at 101, leaving 1 through 100 unused by this
    /// enum.
    /// </summary>
    public enum tagFUZZYPERCENTVALUES : int {
        FUZZYPERCENTVALUES_NO_MATCH = 0,
        FUZZYPERCENTVALUES_MT = 101,
        FUZZYPERCENTVALUES_UNKNOWN = 102,
        FUZZYPERCENTVALUES_EDITED = 103,
        FUZZYPERCENTVALUES_FINISHED = 104,
    }
    
    /// <summary>
    /// Values 1 to 3 are a choice of one, not bits (3 equals 1|2), while 256 and above are
    /// independent bits. For example, SELECT|APPLY_FILTER|FILTER_BY_PROJECT_LANGS is 2|512|1024 =
    /// 1538, and masking with 255 gives back 2.
    /// </summary>
    public enum tagMEMORIESDLGMODE : int {
        MEMORIESDLGMODE_OPEN = 1,
        MEMORIESDLGMODE_SELECT = 2,
        MEMORIESDLGMODE_SELECT_FOR_IMPORT = 3,
        MEMORIESDLGMODE_CAN_CHANGE_FILTER = 256,
        MEMORIESDLGMODE_APPLY_FILTER = 512,
        MEMORIESDLGMODE_FILTER_BY_PROJECT_LANGS = 1024,
        MEMORIESDLGMODE_FILTER_BY_PROJECT_MEMS = 2048,
        MEMORIESDLGMODE_SHOW_SHIFT_CHECK = 4096,
        MEMORIESDLGMODE_USE_FULL_ACCESS_ONLY = 8192,
    }
    
    /// <summary>
    /// DEFAULT is 0, so default(tagMEMORYIMPORTMODE) and an unset field both mean DEFAULT.
    /// </summary>
    public enum tagMEMORYIMPORTMODE : int {
        MEMORYIMPORTMODE_DEFAULT = 0,
        MEMORYIMPORTMODE_ALWAYS_OVERWRITE = 1,
        MEMORYIMPORTMODE_NO_GUID_CHANGE = 2,
    }
    
    public enum tagMEMORYOPENMODE : int {
        MEMORYOPENMODE_DIRECT = 1,
    }
    
    /// <summary>
    /// UNKNOWN is 0 and is therefore what an unassigned answer holds. The *_ALL members sit next to
    /// their single-item counterparts, SKIP_ALL after SKIP and OVERWRITE_ALL after OVERWRITE.
    /// </summary>
    public enum tagOVERWRITE_ANSWER : int {
        OVERWRITE_ANSWER_UNKNOWN = 0,
        OVERWRITE_ANSWER_CANCEL = 1,
        OVERWRITE_ANSWER_SKIP = 2,
        OVERWRITE_ANSWER_SKIP_ALL = 3,
        OVERWRITE_ANSWER_OVERWRITE = 4,
        OVERWRITE_ANSWER_OVERWRITE_ALL = 5,
    }
    
    /// <summary>
    /// Numbering starts at 1, so default(tagOVERWRITE_MODE) is 0, which matches no named member. A
    /// caller must set a mode explicitly.
    /// </summary>
    public enum tagOVERWRITE_MODE : int {
        OVERWRITE_MODE_ASK = 1,
        OVERWRITE_MODE_OVERWRITE = 2,
        OVERWRITE_MODE_SKIP = 3,
    }
    
    public enum tagPROJECTSAVEMODE : int {
        PROJECTSAVEMODE_INCLUDE_DOCS = 1,
    }
    
    public enum tagPROJECTSDLGMODE : int {
        PROJECTSDLGMODE_SELECT = 1,
        PROJECTSDLGMODE_EDIT = 2,
    }
    
    /// <summary>
    /// PAR_FULL is 0, so a zero or unset value means full access.
    /// </summary>
    public enum tagPROP_ACCESS_RIGHTS : int {
        PAR_FULL = 0,
        PAR_READONLY = 1,
        PAR_NONE = 2,
    }
    
    /// <summary>
    /// These are sequential codes from 1 to 9, not bits, and are compared by equality.
    /// </summary>
    public enum tagPROP_DATA_TYPE : int {
        PDT_BOOLEAN = 1,
        PDT_INT_1 = 2,
        PDT_INT_2 = 3,
        PDT_INT_4 = 4,
        PDT_SINGLELINE_STR = 5,
        PDT_MULTILINE_STR = 6,
        PDT_DATE = 7,
        PDT_GUID = 8,
        PDT_DIALOG = 9,
    }
    
    /// <summary>
    /// Members 1 to 7 have the same meanings and numbers as PROP_PROJECT 1 to 7, but from 8 onward
    /// the two enums name different properties.
    /// </summary>
    public enum tagPROP_MEMHEAD : int {
        PROP_MEMHEAD_TITLE = 1,
        PROP_MEMHEAD_SOURCE_LCID = 2,
        PROP_MEMHEAD_TARGET_LCID = 3,
        PROP_MEMHEAD_SOURCE_STR = 4,
        PROP_MEMHEAD_TARGET_STR = 5,
        PROP_MEMHEAD_GUID = 6,
        PROP_MEMHEAD_COMMENT = 7,
        PROP_MEMHEAD_RECORD_COUNT = 8,
        PROP_MEMHEAD_FILE_SIZE = 9,
        PROP_MEMHEAD_MOD_DATE = 10,
        PROP_MEMHEAD_HOLE_COUNT = 11,
    }
    
    public enum tagPROP_MEMORIESDLG : int {
        PROP_MEMORIESDLG_FILTER = 1,
        PROP_MEMORIESDLG_SHOWSHIFTPRESSED = 2,
    }
    
    public enum tagPROP_PROJECT : int {
        PROP_PROJECT_TITLE = 1,
        PROP_PROJECT_SOURCE_LCID = 2,
        PROP_PROJECT_TARGET_LCID = 3,
        PROP_PROJECT_SOURCE_STR = 4,
        PROP_PROJECT_TARGET_STR = 5,
        PROP_PROJECT_GUID = 6,
        PROP_PROJECT_COMMENT = 7,
        PROP_PROJECT_MEMORIES = 8,
        PROP_PROJECT_FUZZY_PERCENT = 9,
        PROP_PROJECT_SEGMENTATION_RULES = 10,
        PROP_PROJECT_FORMATING_PENALTY = 11,
        PROP_PROJECT_MT_TEMPLATE = 12,
        PROP_PROJECT_DOCUMENTS = 13,
    }
    
    public enum tagPROP_QUERY : int {
        PROP_QUERY_SOURCE = 1,
        PROP_QUERY_TARGET = 2,
        PROP_QUERY_DATE_FROM = 3,
        PROP_QUERY_DATE_TO = 4,
        PROP_QUERY_SEARCH_FLAGS = 5,
        PROP_QUERY_FUZZY_PERCENT = 6,
        PROP_QUERY_FORMATTING_PENALTY = 7,
        PROP_QUERY_PLACEABLE_PENALTY = 8,
        PROP_QUERY_CASE_SENT_FLAG = 9,
        PROP_QUERY_SOURCE_IF = 10,
        PROP_QUERY_USER = 11,
        PROP_QUERY_100_PERCENT_IGNORE_PUNCT = 12,
        PROP_QUERY_100_PERCENT_IGNORE_CASE = 13,
        PROP_QUERY_100_PERCENT_IGNORE_SPACE = 14,
        PROP_QUERY_100_PERCENT_IGNORE_DIACRITIC = 15,
        PROP_QUERY_TARGET_IF = 16,
        PROP_QUERY_IGNORE_FORMAT_INFO = 17,
    }
    
    /// <summary>
    /// Number 13 is absent here and in tagPROP_RECORDSET. For 1 to 19, the two enums pair the same
    /// numbers with matching names, minus the DYN_ prefix. At 20 they differ (100_ASSUMPTIONS
    /// versus MEMORY_TITLE), and 21 and 22 exist only here.
    /// </summary>
    public enum tagPROP_RECORD : int {
        PROP_RECORD_SOURCE_IF = 1,
        PROP_RECORD_TARGET = 2,
        PROP_RECORD_FORMAT_RANGES = 3,
        PROP_RECORD_MOD_DATE = 4,
        PROP_RECORD_DYN_FUZZY_PERCENT = 5,
        PROP_RECORD_DYN_MEMORY = 6,
        PROP_RECORD_DYN_POS_PARA = 7,
        PROP_RECORD_DYN_SEG_START = 8,
        PROP_RECORD_DYN_SEG_END = 9,
        PROP_RECORD_DYN_SOLDEVIO_RANGES = 10,
        PROP_RECORD_DYN_FUZZY_MATCH = 11,
        PROP_RECORD_MT_TRANSLATION = 12,
        PROP_RECORD_SOURCE = 14,
        PROP_RECORD_USER = 15,
        PROP_RECORD_DYN_RACH_IN_BASE = 16,
        PROP_RECORD_DYN_RACH_IN_QUERY = 17,
        PROP_RECORD_DYN_MATCH_COUNT = 18,
        PROP_RECORD_DYN_FUZZY_FORMAT_ONLY = 19,
        PROP_RECORD_100_ASSUMPTIONS = 20,
        PROP_RECORD_SOURCE_FORMAT = 21,
        PROP_RECORD_TARGET_FORMAT = 22,
    }
    
    public enum tagPROP_RECORDSET : int {
        PROP_RECORDSET_SOURCE_IF = 1,
        PROP_RECORDSET_TARGET = 2,
        PROP_RECORDSET_FORMAT_RANGES = 3,
        PROP_RECORDSET_MOD_DATE = 4,
        PROP_RECORDSET_FUZZY_PERCENT = 5,
        PROP_RECORDSET_MEMORY = 6,
        PROP_RECORDSET_POS_PARA = 7,
        PROP_RECORDSET_SEG_START = 8,
        PROP_RECORDSET_SEG_END = 9,
        PROP_RECORDSET_SOLDEVIO_RANGES = 10,
        PROP_RECORDSET_FUZZY_MATCH = 11,
        PROP_RECORDSET_MT_TRANSLATION = 12,
        PROP_RECORDSET_SOURCE = 14,
        PROP_RECORDSET_USER = 15,
        PROP_RECORDSET_RACH_IN_BASE = 16,
        PROP_RECORDSET_RACH_IN_QUERY = 17,
        PROP_RECORDSET_MATCH_COUNT = 18,
        PROP_RECORDSET_FUZZY_FORMAT_ONLY = 19,
        PROP_RECORDSET_MEMORY_TITLE = 20,
    }
    
    /// <summary>
    /// These members are powers of two meant to be ORed, so USE_FUZZY|USE_CONCORDANCE is 4|8 = 12,
    /// and each flag is tested with a bitwise AND.
    /// </summary>
    public enum tagQUERY_SEARCH_FLAGS : int {
        QUERY_SEARCH_FLAGS_USE_WILDCARDS = 1,
        QUERY_SEARCH_FLAGS_USE_REGEXP = 2,
        QUERY_SEARCH_FLAGS_USE_FUZZY = 4,
        QUERY_SEARCH_FLAGS_USE_CONCORDANCE = 8,
        QUERY_SEARCH_FLAGS_IGNORE_RECORD_ASSUMPTIONS = 16,
    }
    
    /// <summary>
    /// These are capability bits. A set allowing both adding and deleting is CAN_ADD_NEW|CAN_DELETE
    /// = 3.
    /// </summary>
    public enum tagRECORDSETMODE : int {
        RECORDSETMODE_CAN_ADD_NEW = 1,
        RECORDSETMODE_CAN_DELETE = 2,
        RECORDSETMODE_CAN_FIND_TEXT = 4,
        RECORDSETMODE_CAN_FIND_MATCH = 8,
        RECORDSETMODE_CAN_MERGE = 16,
        RECORDSETMODE_CAN_SPLIT = 32,
    }
    
    /// <summary>
    /// These bits differ from tagQUERY_SEARCH_FLAGS: REGEXP is 4 here but 2 there, and 2 here means
    /// IGNORECASE. Passing one enum's value where the other is expected silently changes meaning.
    /// </summary>
    public enum tagSEARCHFLAGS : int {
        SEARCHFLAGS_BACKWARDS = 1,
        SEARCHFLAGS_IGNORECASE = 2,
        SEARCHFLAGS_REGEXP = 4,
    }
    
    /// <summary>
    /// RULE and EXCEPTION are exclusive values, not bits.
    /// </summary>
    public enum tagSEGMENTRULETYPE : int {
        SEGMENTRULETYPE_RULE = 1,
        SEGMENTRULETYPE_EXCEPTION = 2,
    }
    
    public enum tagSEGMENT_FLAGS : int {
        /// <summary>
        /// COPY_SOURCE is 1 here but 8 in tagTRANSLATE_FLAGS, so the two cannot be passed for one
        /// another.
        /// </summary>
        SEGMENT_FLAGS_COPY_SOURCE = 1,
    }
    
    /// <summary>
    /// These are ORable bits. For example, SAVE_TM_INFO|COPY_SOURCE is 2|8 = 10.
    /// </summary>
    public enum tagTRANSLATE_FLAGS : int {
        TRANSLATE_FLAGS_NO_MT = 1,
        TRANSLATE_FLAGS_SAVE_TM_INFO = 2,
        TRANSLATE_FLAGS_SAVE_MT_INFO = 4,
        TRANSLATE_FLAGS_COPY_SOURCE = 8,
        TRANSLATE_FLAGS_TO_FUZZY = 16,
    }
}
