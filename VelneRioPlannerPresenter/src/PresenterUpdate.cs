/*
 * Downloads the updater executable from the shared base URL into the current working directory
 * under the same name; exceptions are caught and discarded.
 */
using System;
using System.IO;
using System.Net;

namespace VelneRio.Planner.Presenter {
  public class PresenterUpdate {
    string exeFile = "PresenterUpdate.exe";
    public void Run() {
      try {
        string currentDir = Directory.GetCurrentDirectory();
        string updateFile = $"{CommonVariables.baseUrlDownload}{exeFile}";
        using (var webClient = new WebClient()) {
          webClient.DownloadFile(updateFile, Path.Combine(currentDir, exeFile));
        }
      } catch (Exception) {
      }
    }
  }
}
