/*
 * Builds the text elements for a desktop tile that shows "last month", adding a "last year"
 * element when the date one month ago falls in the previous calendar year. The only method reads
 * the language from LocalConfig at each check. That language decides both the order of the two
 * elements and their offsets, so that the element added first sits higher.
 */
using DevExpress.XtraEditors;
using NSEC.Core.Models.Others;
using NSEC.MP.Common;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace NSEC.Controls.Views.UserView
{
    /// <summary>
    /// 桌面最近操作磁贴
    /// </summary>
    public class LastTileItem
    {
        public static List<TileItemElement> GetLastMonthElement()
        {
            List<TileItemElement> MonthList = new List<TileItemElement>(); //最近操作磁贴集合
            // The year of this date is lower than the current year only when the current month is
            // January, which is the cross-year case handled below.
            DateTime date = DateTime.Now.AddMonths(-1);//减去一个月
            // Set once the month element has been added, so the final check does not add it a
            // second time.
            bool IsTop = false;//首行标识
            var item = new TileItemElement
            {
                Appearance =
                {
                    Normal = {Font = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, 0),
                        Options = { UseFont = true }}
                },
                Text = TextResources.LastMonth //初始为默认语言

            };

            // In the cross-year case, the month element is placed high at offset -3 for en-US,
            // where it comes first. Otherwise it is placed top-left at 13, below the year element.
            if (date.Year < DateTime.Now.Year)
            {
                //存在跨年
                if (LocalConfig.GetInstance().Language.Equals("en-US"))
                {
                    item.TextLocation = new Point(0, -3);
                }
                else
                {
                    item.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
                    item.TextLocation = new Point(0, 13);
                }
            }
            if (LocalConfig.GetInstance().Language.Equals("en-US"))
            {
                MonthList.Add(item);
                IsTop = true;
            }
            if (date.Year < DateTime.Now.Year)
            {
                //存在跨年
                var yearItem = new TileItemElement
                {
                    Appearance =
                    {
                        Normal = {Font = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, 0),
                            Options = { UseFont = true }}
                    },
                    Text = TextResources.LastYear

                };
                // The year element takes the opposite offset to the month element for the same
                // language.
                if (LocalConfig.GetInstance().Language.Equals("en-US"))
                {

                    yearItem.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
                    yearItem.TextLocation = new Point(0, 13);
                }
                else
                {
                    yearItem.TextLocation = new Point(0, -3);
                }

                MonthList.Add(yearItem);

            }
            // Outside en-US, the month element is added last, after any year element. Without a
            // year crossing it is the only element and keeps the default placement.
            if (!IsTop)
            {
                MonthList.Add(item);
            }

            // The list holds one element, or two in January.
            return MonthList;
        }
    }
}
