/*
 * Derives the version-info and zip URLs from the base URL; static initializers run in declaration
 * order, so the base must come first.
 */
namespace VelneRio.Planner.Presenter {
  public class CommonVariables {
    public static string baseUrlDownload = "https://www.update-host.example/download/";
    public static string UrlPresenterVersionInfo = $"{baseUrlDownload}rpPresenter_version.txt";
    public static string PresenterZipName = "rpPresenter.zip";
    public static string UrlPresenterZipFile = $"{baseUrlDownload}{PresenterZipName}";
  }
}
