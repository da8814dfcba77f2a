using System;

using Microsoft.VisualBasic.CompilerServices;

namespace IxteTix {
    #region Old-School Constants Modules

    [StandardModule()]
    public sealed class AppointmentUDFs {

        public const string UDFCreatedByTalneno = "@CreatedByTalneno";
        public const string UDFAppProject = "Project";

        public const string UDFPrevAppStart = "@Start";
        public const string UDFPrevAppEnd = "@End";
        public const string UDFPinned = "@Pinned";

        public const string UDFAppTaskStart = "@TaskStart";
        public const string UDFAppTaskEnd = "@TaskEnd";
        public const string UDFAppWork = "Work";

        public const string UDFPrevCompleted = "@Completed";
        public const string UDFCompleted = "Completed";

        public const string UDFColorIndex = "Color";
        public const string UDFTaskEntryID = "@TaskEntryID";
        public const string UDFTaskStoreID = "@TaskStoreID";

        public const string AppSettingTaskIDidx = "TaskID";
        public const string AppSettingFolderIDidx = "FolderID";
        public const string AppSettingTaskID = "TaskID";
        public const string AppSettingFolderID = "FolderID";

        public const string APPSubject = "Subject";
        public const string APPStart = "Start";
        public const string APPEnd = "End";
        public const string APPBusyStatus = "BusyStatus";
        public const string APPAllDayEvent = "ADE";
        public const string AppImportance = "Imp";
        public const string AppSensitivity = "Sens";
        public const string AppCategories = "Cats";
        public const string AppBody = "Body";
        public const string AppReminder = "ReminderSet";
        public const string AppReminderMins = "RemMins";
    }


    [StandardModule()]
    public sealed class FolderUDFs {
        public const string UDFFolderTaskEntryID = "@TaskEntryID";
    }

    #endregion Old-School Constants Modules

    #region Inter-APP Control

    #region CTE_LIST_SORT

    public enum CTE_LIST_SORT {

        CTE_SORT_NONE = -1,
        CTE_SORT_DESCENDING = 0,
        CTE_SORT_ASCENDING = 1,
    }

    #endregion CTE_LIST_SORT

    #region CTE_STATUS

    public enum CTE_STATUS {

        NOT_A_CTE = -2,
        CTE_COMPLETED = -1,
        CTE_NOT_STARTED = 1,
    }

    #endregion CTE_STATUS

    #region INCLUDE_ADE

    public enum INCLUDE_ADE {

        INCLUDE_ALL_DAY_EVENTS = 1,
        EXCLUDE_ALL_DAY_EVENTS = 2,
    }

    #endregion INCLUDE_ADE

    #region DONT_TELL_ME

    public enum DONT_TELL_ME : ulong {

        AS_CANT_FIND_CTEs = 0x00040000ul,
        AS_APP_WILL_MOVE = 0x02000000ul,
        AS_CREATE_TASK_INFO = 0x04000000ul,
        AS_RIGHT_CLICK_CRASH = 0x0000010000000000ul,
        AS_UNBLOCK_HELP = 0x0000040000000000ul,
    }

    #endregion DONT_TELL_ME

    #endregion Inter-APP Control

    #region RibbonParameters

    [StandardModule()]
    internal sealed class DesignTimeConstants {

        // Ideally this would be shared between the Designer class name, the ToolboxItem attribute and the DesignTimeVisible attribute used by the designer class.
        // Unfortunately, attributes can only accept string literals as parameters.
        public const string RibbonTypeSerializer = "Microsoft.VisualStudio.Tools.Office.Ribbon.Serialization.RibbonTypeCodeDomSerializer, Microsoft.VisualStudio.Tools.Office.Designer, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";

        public const string RibbonBaseTypeSerializer = "System.ComponentModel.Design.Serialization.TypeCodeDomSerializer, System.Design";

        public const string RibbonDesigner = "Microsoft.VisualStudio.Tools.Office.Ribbon.Design.RibbonDesigner, Microsoft.VisualStudio.Tools.Office.Designer, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
    }

    #endregion RibbonParameters

    #region LabelsInfo

    [StandardModule()]
    internal sealed class LabelConstants {

        public const int MIN_LABEL = 0;
        public const int MAX_LABEL_EXCL_NO_CTE = 10;
        public const int MAX_LABEL_INCL_NO_CTE = 11;
    }

    #endregion LabelsInfo

    #region Outlook TE calls related

    public enum SetUDFcaller {

        SetUDF_1 = 201,
        SetUDF_2 = 202,
        SetUDF_3 = 203,
        SetUDF_4 = 204,
        SetUDF_5 = 205,
        SetUDF_6 = 206,
        SetUDF_7 = 207,
        SetUDF_8 = 208,
        SetUDF_9 = 209,
        SetUDF_10 = 210,
        SetUDF_11 = 211,
        SetUDF_12 = 212,
        SetUDF_13 = 213,
        SetUDF_14 = 214,
        SetUDF_15 = 215,
        SetUDF_16 = 216,
        SetUDF_17 = 217,
        SetUDF_18 = 218,
        SetUDF_19 = 219,
        SetUDF_20 = 220,
        SetUDF_21 = 221,
        SetUDF_22 = 222,
        SetUDF_23 = 223,
        SetUDF_24 = 224,
        SetUDF_25 = 225,
        SetUDF_26 = 226,
        SetUDF_27 = 227,
        SetUDF_28 = 228,
        SetUDF_29 = 229,
        SetUDF_30 = 230,
        SetUDF_31 = 231,
        SetUDF_32 = 232,
        SetUDF_33 = 233,
        SetUDF_34 = 234,
        SetUDF_35 = 235,
        SetUDF_36 = 236,
        SetUDF_37 = 237,
        SetUDF_38 = 238,
        SetUDF_39 = 239,
        SetUDF_40 = 240,
        SetUDF_41 = 241,
        SetUDF_42 = 242,
        SetUDF_43 = 243,
        SetUDF_44 = 244,
        SetUDF_45 = 245,
        SetUDF_46 = 246,
        SetUDF_47 = 247,
        SetUDF_48 = 248,
        SetUDF_49 = 249,
        SetUDF_50 = 250,
        SetUDF_51 = 251,
        SetUDF_52 = 252,
        SetUDF_53 = 253,
        SetUDF_54 = 254,
        SetUDF_55 = 255,
        SetUDF_56 = 256,
        SetUDF_57 = 257,
        SetUDF_58 = 258,
        SetUDF_59 = 259,
        SetUDF_60 = 260,
        SetUDF_61 = 261,
        SetUDF_62 = 262,
        SetUDF_63 = 263,
        SetUDF_64 = 264,
        SetUDF_65 = 265,
        SetUDF_66 = 266,
        SetUDF_67 = 267,
        SetUDF_68 = 268,
        SetUDF_69 = 269,
        SetUDF_70 = 270,
        SetUDF_71 = 271,
        SetUDF_72 = 272,
        SetUDF_73 = 273,
        SetUDF_74 = 274,
        SetUDF_75 = 275,
        SetUDF_76 = 276,
        SetUDF_77 = 277,
        SetUDF_78 = 278,
        SetUDF_79 = 279,
        SetUDF_80 = 280,
        SetUDF_81 = 281,
        SetUDF_82 = 282,
        SetUDF_83 = 283,
        SetUDF_84 = 284,
        SetUDF_85 = 285,
        SetUDF_86 = 286,
        SetUDF_87 = 287,
        SetUDF_88 = 288,
        SetUDF_89 = 289,
        SetUDF_90 = 290,
        SetUDF_91 = 291,
        SetUDF_92 = 292,
        SetUDF_93 = 293,
        SetUDF_94 = 294,
        SetUDF_95 = 295,
        SetUDF_96 = 296,
        SetUDF_97 = 297,
        SetUDF_98 = 298,
        SetUDF_99 = 299,
        SetUDF_100 = 300,
        SetUDF_101 = 301,
        SetUDF_102 = 302,
        SetUDF_103 = 303,
        SetUDF_104 = 304,
        SetUDF_105 = 305,
        SetUDF_106 = 306,
        SetUDF_107 = 307,
        SetUDF_108 = 308,
        SetUDF_109 = 309,
        SetUDF_110 = 310,
        SetUDF_111 = 311,
        SetUDF_112 = 312,
        SetUDF_113 = 313,
        SetUDF_114 = 314,
        SetUDF_115 = 315,
        SetUDF_116 = 316,
        SetUDF_117 = 317,
        SetUDF_118 = 318,
        SetUDF_119 = 319,
        SetUDF_120 = 320,
        SetUDF_121 = 321,
        SetUDF_122 = 322,
        SetUDF_123 = 323,
        SetUDF_124 = 324,
        SetUDF_125 = 325,
        SetUDF_126 = 326,
        SetUDF_127 = 327,
        SetUDF_128 = 328,
        SetUDF_129 = 329,
        SetUDF_130 = 330,
        SetUDF_131 = 331,
        SetUDF_200 = 2200,
        SetUDF_201 = 2201,
        SetUDF_202 = 2202,
        SetUDF_203 = 2203,
        SetUDF_204 = 2204,
        SetUDF_205 = 2205,
        SetUDF_206 = 2206,
        SetUDF_207 = 2207,
        SetUDF_208 = 2208,
        SetUDF_209 = 2209,
        SetUDF_210 = 2210,
        SetUDF_211 = 2211,
        SetUDF_212 = 2212,
        SetUDF_213 = 2213,
        SetUDF_214 = 2214,
        SetUDF_215 = 2215,
        SetUDF_216 = 2216,
        SetUDF_217 = 2217,
        SetUDF_218 = 2218,
        SetUDF_219 = 2219,
        SetUDF_220 = 2220,
        SetUDF_221 = 2221,
        SetUDF_222 = 2222,
        SetUDF_223 = 2223,
        SetUDF_224 = 2224,
        SetUDF_225 = 2225,
        SetUDF_226 = 2226,
        SetUDF_227 = 2227,
        SetUDF_228 = 2228,
        SetUDF_229 = 2229,
        SetUDF_230 = 2230,
        SetUDF_231 = 2231,
        SetUDF_232 = 2232,
        SetUDF_233 = 2233,
        SetUDF_234 = 2234,
        SetUDF_235 = 2235,
        SetUDF_236 = 2236,
        SetUDF_237 = 2237,
        SetUDF_238 = 2238,
        SetUDF_239 = 2239,
        SetUDF_240 = 2240,
        SetUDF_241 = 2241,
        SetUDF_242 = 2242,
        SetUDF_243 = 2243,
        SetUDF_244 = 2244,
        SetUDF_245 = 2245,
        SetUDF_246 = 2246,
        SetUDF_247 = 2247,
        SetUDF_248 = 2248,
        SetUDF_249 = 2249,
        SetUDF_400 = 400,
    }

    public enum GetUDFcaller {

        GetUDF_1 = 301,
        GetUDF_2 = 302,
        GetUDF_3 = 303,
        GetUDF_4 = 304,
        GetUDF_5 = 305,
        GetUDF_6 = 306,
        GetUDF_7 = 307,
        GetUDF_8 = 308,
        GetUDF_9 = 309,
        GetUDF_10 = 310,
        GetUDF_11 = 311,
        GetUDF_12 = 312,
        GetUDF_13 = 313,
        GetUDF_14 = 314,
        GetUDF_15 = 315,
        GetUDF_16 = 316,
        GetUDF_17 = 317,
        GetUDF_18 = 318,
        GetUDF_19 = 319,
        GetUDF_20 = 320,
        GetUDF_21 = 321,
        GetUDF_22 = 322,
        GetUDF_23 = 323,
        GetUDF_24 = 324,
        GetUDF_25 = 325,
        GetUDF_26 = 326,
        GetUDF_27 = 327,
        GetUDF_28 = 328,
        GetUDF_29 = 329,
        GetUDF_30 = 330,
        GetUDF_31 = 331,
        GetUDF_32 = 332,
        GetUDF_33 = 333,
        GetUDF_34 = 334,
        GetUDF_35 = 335,
        GetUDF_36 = 336,
        GetUDF_37 = 337,
        GetUDF_38 = 338,
        GetUDF_39 = 339,
        GetUDF_40 = 340,
        GetUDF_41 = 341,
        GetUDF_42 = 342,
        GetUDF_43 = 343,
        GetUDF_44 = 344,
        GetUDF_45 = 345,
        GetUDF_46 = 346,
        GetUDF_47 = 347,
        GetUDF_48 = 348,
        GetUDF_49 = 349,
        GetUDF_50 = 350,
    }

    #endregion Outlook TE calls related
}
