/*
 * GridView that sorts by several columns at once. Each header click cycles that column through
 * ascending, descending and off. The ordered list of sort keys lives in view state: the first key
 * sorts first and later keys break ties. On Sorting, the grid raises DataNeeded when DataSource is
 * null, sorts through LinqHelper's OrderBy and ThenBy found by reflection, and rebinds. It then
 * adds header images whose tooltip is the column's sort priority.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq;

namespace NORSATIX.Isor.Web.UI.Controls
{
  public class SortableGridView : GridView
  {
    /// <summary>
    /// Raised from Sorting when DataSource is null; the handler must set DataSource, or Sorting
    /// throws NullReferenceException.
    /// </summary>
    public event SortableGridViewDataNeededEventHandler DataNeeded;

    public String ImageAscending { get; set; }
    public String ImageDescending { get; set; }

    /// <summary>
    /// The view-state key includes ClientID, so each grid keeps its own list. The getter stores a
    /// new list on first use, so in-place changes to the returned list are saved with view state.
    /// </summary>
    private List<SortableGridView_SortBy> SortBy
    {
      get { 
        List<SortableGridView_SortBy> spb = ViewState[this.ClientID + "_SortByProperties"] as List<SortableGridView_SortBy>;
        if (spb == null)
        {
          spb = new List<SortableGridView_SortBy>();
          ViewState[this.ClientID + "_SortByProperties"] = spb;
        }
        return spb;
      }
      set { ViewState[this.ClientID + "_SortByProperties"] = value; }
    }

    protected override void OnInit(EventArgs e) 
    {
      base.OnInit(e);
      this.Sorting += new System.Web.UI.WebControls.GridViewSortEventHandler(SortableGridView_Sorting);
    }

    private void SortableGridView_Sorting(object sender, GridViewSortEventArgs e)
    {
      SetNextSortDirection(e.SortExpression);
      IEnumerable datasource = null;

         if (this.DataSource == null)
         {
           if (DataNeeded == null)
             throw new NullReferenceException("DataSource je null! Odchyť událost DataNeeded a naplň datasource.");

           DataNeeded();
         }
      
      if (this.DataSource == null)
       throw new NullReferenceException("DataSource je null! Naplň datasource v události DataNeeded.");

      datasource = (IEnumerable)this.DataSource;  
      SortData(datasource, SortBy);
      AddSortImages(HeaderRow);
    }

    private void AddSortImages(GridViewRow headerRow)
    {
      for (int i = 0; i < Columns.Count; i++)
      {
        DataControlField field = Columns[i];
        if (!String.IsNullOrEmpty(field.SortExpression))
        {
          int columnIndex = i;
          string sortExpression = field.SortExpression;
          // IndexOf is zero-based, so +1 gives priority 1 for the first key; an unsorted column
          // gets 0, but its direction is null, so it gets no image.
          int sortByIndex = GetSortIndex(field.SortExpression, SortBy) + 1;
          SortDirection? sortDirection = GetDirection(sortExpression, SortBy);
          AddSortImage(columnIndex, sortExpression, sortDirection, HeaderRow, sortByIndex);
        }
      }
    }

    private void AddSortImage(int columnIndex, string expression, SortDirection? direction, GridViewRow headerRow, int sortByIndex)
    {
      Image sortImage = new Image();
      if (direction != null)
        if (direction == SortDirection.Ascending)
        {
          sortImage.ImageUrl = ImageAscending;
          sortImage.AlternateText = "";
          sortImage.ToolTip = sortByIndex.ToString();
        }
      if (direction == SortDirection.Descending)
      {
        sortImage.ImageUrl = ImageDescending;
        sortImage.AlternateText = "";
        sortImage.ToolTip = sortByIndex.ToString();
      }

      // The image is added only when a URL was chosen, so an unsorted column, or a direction whose
      // image property is unset, shows nothing.
      if (!String.IsNullOrEmpty(sortImage.ImageUrl)) headerRow.Cells[columnIndex].Controls.Add(sortImage); 
    }

    private int GetSortIndex(string expression, List<SortableGridView_SortBy> sortByProperties)
    {
      SortableGridView_SortBy spb = sortByProperties.FirstOrDefault(delegate(SortableGridView_SortBy x){ return x.SortProperty == expression;});
      return sortByProperties.IndexOf(spb);
    }

    private SortDirection? GetDirection(string expression, List<SortableGridView_SortBy> sortByProperties)
    {
      SortableGridView_SortBy spb = sortByProperties.FirstOrDefault(delegate(SortableGridView_SortBy x){ return x.SortProperty == expression;});      
      if (spb == null)
        return default(SortDirection?);
      return spb.Direction;
    }

    /// <summary>
    /// Cycles one column: absent becomes ascending and is appended at the lowest priority,
    /// ascending becomes descending in place, and descending is removed. From [Name asc], clicking
    /// Date gives [Name asc, Date asc]. Clicking Name twice more leaves [Date asc].
    /// </summary>
    private void SetNextSortDirection(string expression)
    {
      SortableGridView_SortBy sortProperty = SortBy.FirstOrDefault(delegate(SortableGridView_SortBy x) { return x.SortProperty == expression; });

      if (sortProperty != null)
      { 
       if (sortProperty.Direction == SortDirection.Ascending)
          sortProperty.Direction = SortDirection.Descending;
       else
          SortBy.Remove(sortProperty);   
        return;
      }

      SortableGridView_SortBy newsortProperty = new SortableGridView_SortBy();
      newsortProperty.Direction = SortDirection.Ascending;
      newsortProperty.SortProperty = expression;
      SortBy.Add(newsortProperty);     
    }

    /// <summary>
    /// Does nothing unless AllowSorting is set. The element type is the first generic argument of
    /// the data source's runtime type, so DataSource must be a generic collection such as
    /// List&lt;T&gt;. Single needs exactly one matching public generic LinqHelper method of each
    /// name, otherwise it throws. With no keys the unsorted data is rebound.
    /// </summary>
    private void SortData(IEnumerable datasource, List<SortableGridView_SortBy> sortBy)
    {
      IEnumerable source = datasource;

      if (AllowSorting)
      {
        object DataSorted = source;

        // Sorting algorithm

        if (sortBy.Count > 0)
        {
          SortableGridView_SortBy c = sortBy[0];
          Type argumentsType = source.GetType().GetGenericArguments()[0];
          MethodInfo orderBy = typeof(LinqHelper)
            .GetMethods()
            .Single(method => method.Name == "OrderBy" && method.IsGenericMethodDefinition && method.GetGenericArguments().Length == 1 && method.GetParameters().Length == 3 && method.IsPublic);
          MethodInfo orderByGeneric = orderBy.MakeGenericMethod(argumentsType);
          DataSorted = orderByGeneric.Invoke(null, new object[] { source, c.SortProperty, c.Direction });
        }

        for (int i = 1; i < sortBy.Count; i++)
        {
          SortableGridView_SortBy c = sortBy[i];
          Type argumentsType = source.GetType().GetGenericArguments()[0];
          MethodInfo thenBy = typeof(LinqHelper)
            .GetMethods()
            .Single(method => method.Name == "ThenBy" && method.IsGenericMethodDefinition && method.GetGenericArguments().Length == 1 && method.GetParameters().Length == 3 && method.IsPublic);
          MethodInfo thenByGeneric = thenBy.MakeGenericMethod(argumentsType);
          // ThenBy receives the already ordered result, so earlier keys keep precedence.
          DataSorted = thenByGeneric.Invoke(null, new object[] { DataSorted, c.SortProperty, c.Direction });
        }

        IEnumerable theData = (IEnumerable)DataSorted;
        this.DataSource = theData;
        this.DataBind();
      }
    }
  }
}
