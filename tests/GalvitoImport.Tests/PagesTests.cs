/*
 * Checks that Pages.TotalPage gives the number of pages needed for Total rows at PageCount rows
 * per page.
 */
using Galvito.Api.Common;
using Xunit;

namespace Galvito.Import.Tests
{
    /// <summary>
    /// 分页帮助类 Pages 的总页数
    /// </summary>
    public class PagesTests
    {
        [Fact]
        public void TotalPage_RoundsARemainderUpAndGivesZeroForNoRows()
        {
            // 25 rows at 10 per page need 3 pages, 30 rows fill exactly 3, and 0 rows give 0.
            Assert.Equal(3, new Pages() { Total = 25, PageCount = 10 }.TotalPage);
            Assert.Equal(3, new Pages() { Total = 30, PageCount = 10 }.TotalPage);
            Assert.Equal(0, new Pages() { Total = 0, PageCount = 10 }.TotalPage);
        }
    }
}
