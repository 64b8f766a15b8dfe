/*
 * Drives FavoritesForm, with a nested CustomCategoriesForm, and MilestoneCorrectionForm without a
 * user. Controls are reached by their designer names and buttons are pressed with PerformClick.
 * The nested modal dialog is handled by MainFormTests.InDialog. Results are read from
 * DataFile.Data, the analyzer's Favorites, or the form's CorrectedCache.
 */
using System.Linq;
using System.Windows.Forms;
using Geocaching;
using Xunit;

namespace CacheStats.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Controls.Find with true searches the whole control tree under parent. The first hit is
        /// cast to T. A missing name fails with IndexOutOfRangeException, and a control of another
        /// type fails with InvalidCastException.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void CustomCategoryReachesFavoritesAndTheChosenFavoriteReachesTheAnalyzer()
        {
            StatsAnalyzer sa = TestData.Analyze();
            using (FavoritesForm ff = new FavoritesForm(sa))
            {
                ff.Show();
                MainFormTests.InDialog<CustomCategoriesForm>(Find<Button>(ff, "btCustom"), ccf =>
                {
                    // The empty middle line is dropped: only the two named categories are joined
                    // with a comma into CustomCategories. The category list then counts 12
                    // entries.
                    Find<TextBox>(ccf, "tbCategories").Lines = new[] { "Best swag", "", "Wettest find" };
                    Find<Button>(ccf, "btOK").PerformClick();
                });
                Assert.Equal("Best swag,Wettest find", DataFile.Data.CustomCategories);
                ListBox categories = Find<ListBox>(ff, "lbCategories");
                Assert.Equal(12, categories.Items.Count);

                // no category selected, as while the list is refilled
                categories.SelectedIndex = -1;
                categories.SelectedItem = "Wettest find";
                Find<TextBox>(ff, "tbComment").Text = "Rained all day";
                // Each row's Tag holds its Cache, so GC1004 is picked by ID rather than by row
                // position. Single fails if it is listed more than once.
                Find<ListView>(ff, "lvCaches").Items.Cast<ListViewItem>().Single(i => ((Cache)i.Tag).ID == "GC1004").Checked = true;
                Find<Button>(ff, "btOK").PerformClick();
            }
            Favorite fav = Assert.Single(sa.Favorites);
            Assert.Equal("Wettest find", fav.Category);
            Assert.Equal("GC1004", fav.CacheID);
            Assert.Equal("Rained all day", fav.Comment);
        }

        [Fact]
        public void MilestoneCorrectionOffersTheCachesFoundThatDay()
        {
            StatsAnalyzer sa = TestData.Analyze();
            Cache gpxCache = sa.CacheFromID("GC1002");
            using (MilestoneCorrectionForm form = new MilestoneCorrectionForm(2, gpxCache, sa))
            {
                form.Show();
                ListBox candidates = Find<ListBox>(form, "lbCaches");
                // Only the caches found on GC1002's day are offered, in this order. CorrectedCache
                // is the GPX's own cache until a row is selected.
                Assert.Equal(new[] { "GC1001", "GC1002" }, candidates.Items.Cast<Cache>().Select(c => c.ID));
                Assert.Same(gpxCache, form.CorrectedCache);
                candidates.SelectedIndex = 0;
                Assert.Equal("GC1001", form.CorrectedCache.ID);
            }
        }
    }
}
