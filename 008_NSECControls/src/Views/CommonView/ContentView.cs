/*
 * Pairs a view type, fixed at construction, with a BaseModule instance that stays null until it is
 * assigned through the View property.
 */
using System;

namespace NSEC.Controls.Views.CommonView
{
   public class ContentView
    {
       private Type viewType;
       private BaseModule view;

       public ContentView(Type type)
       {
           viewType = type;
           view = null;
       }
       public Type ViewType
       {
           get
           {
               return viewType;
           }
       }
       public BaseModule View
       {
           set
           {
               view = value;
           }
           get
           {
               return view;
           }
       }

    }
}
