using System;
using System.Runtime.InteropServices;

namespace IxteTix {

    [ComVisible(true)]
    public interface IAddInUtilities {

        void ReloadOptions();
        string Version { get; }

        void TalnenoUpdateStart();
        void TalnenoUpdateEnd();

        void ClearOpenTaskList();
        void RegenerateList();
        void UpdateCTElabels(bool updateEvenIfNoColorDefinitions);

        void ClearDBWin();
        int GetSelectionInfo();
        int CreateCTEs(string CTElist);
        int DeleteCTEs(string CTEIDlist);
        int UpdateTasks(string taskList);
        string GetTaskInfo(int whichInfo);
        void DisplayDBWin();

        void SetFormPage();
        void SetExplorerFolder();
    }
}
