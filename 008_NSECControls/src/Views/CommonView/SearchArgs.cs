/*
 * Event arguments for a search request: a list of uid strings plus start and end dates held as
 * strings, set by the constructor and writable afterwards.
 */
using System;
using System.Collections.Generic;

namespace NSEC.Controls.Views.CommonView
{
   public  class SearchArgs:EventArgs
    {
       public SearchArgs(List<string> uid, string start, string end)
       {
           Uid = uid;
           StartDate = start;
           EndDate = end;
       }
       public List<string> Uid
       {
           get;
           set; 
       }
       public string StartDate
       {
           get;
           set; 
       }
       public string EndDate
       {
           get;
           set; 
       }

    }
}
