/*
 * Paging counter whose page size defaults to 10.
 */
namespace Galvito.Api.Common
{
    public class Pages
    {
        public int Indexer { get; set; } = 0;
        public int Total { get; set; } = 0;
        public int PageCount { get; set; } = 10;

        public int TotalPage {
            get {
                // Rounds up: Total 25 with PageCount 10 gives 3, and Total 20 gives 2. PageCount
                // must be nonzero whenever Total is not zero.
                if (Total == 0) return 0;
                if (Total % PageCount == 0) return Total / PageCount;
                else return Total / PageCount + 1;
            }
        }
    }

}
