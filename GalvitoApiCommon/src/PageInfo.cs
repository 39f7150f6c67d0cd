/*
 * One page of results: the overall total, the current page number and that page's records. list is
 * null until assigned.
 */
using System.Collections.Generic;

namespace Galvito.Api.Common
{
    public class PageInfo<T>
    {
        /// <summary>
        /// 总数
        /// </summary>
        int _total;
        public int total { get => _total; set => _total = value; }

        /// <summary>
        /// 当前页码
        /// </summary>
        int _pageNum;
        public int pageNum { get => _pageNum; set => _pageNum = value; }

        /// <summary>
        /// 数据记录
        /// </summary>
        List<T> _list;
        public List<T> list { get => _list; set => _list = value; }
    }
}
