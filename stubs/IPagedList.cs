// Stand-in for the pager library's interface: only the paging figures that MyModel implements.
namespace Webdiyer.WebControls.Mvc
{
    public interface IPagedList
    {
        int CurrentPageIndex { get; set; }
        int PageSize { get; set; }
        int TotalItemCount { get; set; }
    }
}
