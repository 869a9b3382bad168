using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NSEC.Common.Controls.Views;
using Xunit;
using static TestSupport;

namespace Controls.Tests
{
    public class CommonControlsTests
    {
        public class Item
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void GuidTextGroupsAPastedKeyAndChecksIt()
        {
            OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var key = new GuidText();
                    form.Controls.Add(key);
                    form.Show();
                    var te = (TextEdit)key.Controls.Find("teGuid", true)[0];

                    te.Text = "ABCDE12345FGHIJ67890KLMNO";
                    Assert.Equal("ABCDE-12345-FGHIJ-67890-KLMNO", te.Text);
                    var ok = key.checkGuid();
                    Assert.True(ok.check);
                    Assert.Equal("ABCDE-12345-FGHIJ-67890-KLMNO", ok.guid);

                    te.Text = "ABCDE1234";
                    Assert.Equal("ABCDE-1234", te.Text);
                    Assert.False(key.checkGuid().check);
                }
            });
        }

        [Fact]
        public void SelfGridControlRebindKeepsFocusOnSameKey()
        {
            OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var grid = new SelfGridControl();
                    var view = new GridView(grid);
                    view.Columns.AddRange(new[]
                    {
                        new GridColumn { FieldName = "Id", Visible = true, VisibleIndex = 0 },
                        new GridColumn { FieldName = "Name", Visible = true, VisibleIndex = 1 },
                    });
                    grid.MainView = view;
                    form.Controls.Add(grid);
                    form.Show();

                    grid.BindCollection(new List<Item> { new Item { Id = 1, Name = "a" }, new Item { Id = 2, Name = "b" }, new Item { Id = 3, Name = "c" } }, "Id");
                    view.FocusedRowHandle = 1;
                    grid.BindCollection(new List<Item> { new Item { Id = 5, Name = "e" }, new Item { Id = 4, Name = "d" }, new Item { Id = 3, Name = "c" }, new Item { Id = 2, Name = "b" } }, "Id");
                    Assert.Equal(3, view.FocusedRowHandle);
                    Assert.Equal(2, ((Item)view.GetFocusedRow()).Id);

                    // A key that is gone: the same row position stays focused.
                    grid.BindCollection(new List<Item> { new Item { Id = 7, Name = "g" }, new Item { Id = 8, Name = "h" }, new Item { Id = 9, Name = "i" }, new Item { Id = 6, Name = "f" } }, "Id");
                    Assert.Equal(3, view.FocusedRowHandle);
                }
            });
        }
    }
}
