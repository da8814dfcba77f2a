// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook), part 1: the enumerations and
// event delegates that the add-in uses, with Outlook's own values. Written from the add-in's calls.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0, olAppointmentItem = 1, olContactItem = 2, olTaskItem = 3, olNoteItem = 5 }

    public enum OlDefaultFolders
    {
        olFolderDeletedItems = 3, olFolderInbox = 6, olFolderCalendar = 9, olFolderContacts = 10,
        olFolderNotes = 12, olFolderTasks = 13
    }

    public enum OlTaskOwnership { olNewTask = 0, olDelegatedTask = 1, olOwnTask = 2 }

    public enum OlTaskStatus { olTaskNotStarted = 0, olTaskInProgress = 1, olTaskComplete = 2, olTaskWaiting = 3, olTaskDeferred = 4 }

    public enum OlUserPropertyType { olText = 1, olNumber = 3, olDateTime = 5, olYesNo = 6, olDuration = 7, olInteger = 20 }

    public enum OlBusyStatus { olFree = 0, olTentative = 1, olBusy = 2, olOutOfOffice = 3, olWorkingElsewhere = 4 }

    public enum OlObjectClass { olAppointment = 26, olContact = 40, olMail = 43, olNote = 44, olTask = 48 }

    public enum OlImportance { olImportanceLow = 0, olImportanceNormal = 1, olImportanceHigh = 2 }

    public enum OlSensitivity { olNormal = 0, olPersonal = 1, olPrivate = 2, olConfidential = 3 }

    public enum OlStorageIdentifierType { olIdentifyByEntryID = 0, olIdentifyByMessageClass = 1, olIdentifyBySubject = 2 }

    public enum OlFormRegionMode { olFormRegionRead = 0, olFormRegionCompose = 1, olFormRegionPreview = 2 }

    public enum OlFormRegionSize { olFormRegionTypeSeparate = 0, olFormRegionTypeAdjoining = 1 }

    public enum OlViewType { olTableView = 0, olCalendarView = 2 }

    public enum OlViewSaveOption { olViewSaveOptionThisFolderEveryone = 0, olViewSaveOptionThisFolderOnlyMe = 1, olViewSaveOptionAllFoldersOfType = 2 }

    public enum OlAttachmentType { olByValue = 1, olByReference = 4, olEmbeddeditem = 5 }

    public enum OlInspectorClose { olSave = 0, olDiscard = 1, olPromptForSave = 2 }

    public enum OlMarkInterval { olMarkToday = 0, olMarkTomorrow = 1, olMarkThisWeek = 2, olMarkNextWeek = 3, olMarkNoDate = 4, olMarkComplete = 5 }

    public delegate void ItemEvents_10_PropertyChangeEventHandler(string Name);
    public delegate void ItemEvents_10_CustomPropertyChangeEventHandler(string Name);
    public delegate void ItemEvents_10_WriteEventHandler(ref bool Cancel);
    public delegate void ItemEvents_10_OpenEventHandler(ref bool Cancel);
    public delegate void ItemEvents_10_CloseEventHandler(ref bool Cancel);

    public interface ItemEvents_10_Event
    {
        event ItemEvents_10_PropertyChangeEventHandler PropertyChange;
        event ItemEvents_10_CustomPropertyChangeEventHandler CustomPropertyChange;
        event ItemEvents_10_WriteEventHandler Write;
        event ItemEvents_10_OpenEventHandler Open;
        event ItemEvents_10_CloseEventHandler Close;
    }

    public delegate void ItemsEvents_ItemAddEventHandler(object Item);
    public delegate void ItemsEvents_ItemChangeEventHandler(object Item);
    public delegate void ItemsEvents_ItemRemoveEventHandler();

    public delegate void FoldersEvents_FolderAddEventHandler(MAPIFolder Folder);
    public delegate void FoldersEvents_FolderRemoveEventHandler();

    public delegate void ExplorerEvents_10_CloseEventHandler();
    public delegate void ExplorerEvents_10_FolderSwitchEventHandler();
    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();
    public delegate void ExplorerEvents_10_BeforeItemPasteEventHandler(ref object ClipboardContent, MAPIFolder Target, ref bool Cancel);

    public interface ExplorerEvents_10_Event
    {
        event ExplorerEvents_10_CloseEventHandler Close;
        event ExplorerEvents_10_FolderSwitchEventHandler FolderSwitch;
        event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;
        event ExplorerEvents_10_BeforeItemPasteEventHandler BeforeItemPaste;
    }

    public delegate void InspectorEvents_10_ActivateEventHandler();
    public delegate void InspectorEvents_10_CloseEventHandler();

    public interface InspectorEvents_10_Event
    {
        event InspectorEvents_10_ActivateEventHandler Activate;
        event InspectorEvents_10_CloseEventHandler Close;
    }

    public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);
    public delegate void ExplorersEvents_NewExplorerEventHandler(Explorer Explorer);
    public delegate void ApplicationEvents_11_QuitEventHandler();

    public interface ApplicationEvents_11_Event
    {
        event ApplicationEvents_11_QuitEventHandler Quit;
    }
}
