namespace VelneRio.Planner.Presenter
{
    public class PageHandler
    {
        /// <summary>
        /// Page
        /// </summary>
        public int CurrentPage { get; private set; } = 1;

        /// <summary>
        /// Pages
        /// </summary>
        public int PageCount { get; private set; } = 1;

        /// <summary>
        /// Handling pages
        /// </summary>
        /// <param name="pages">Pages</param>
        public PageHandler(int pages)
        {
            PageCount = pages;
            CurrentPage = 1;
        }

        /// <summary>
        /// Next page
        /// </summary>
        /// <returns></returns>
        public int NextPage()
        {
            CurrentPage++;
            if (CurrentPage > PageCount)
                CurrentPage = 1;

            return CurrentPage;
        }

        /// <summary>
        /// Previous page
        /// </summary>
        /// <returns></returns>
        public int PreviousPage()
        {
            CurrentPage--;
            if (CurrentPage < 1)
                CurrentPage = PageCount;

            return CurrentPage;
        }
    }
}
