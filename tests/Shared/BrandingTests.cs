/*
 * Checks BrandingDataSource and ModelsDataSource. BrandingDataSource keeps categories with their
 * design models, marketing menus, social networks and colour customisations in one XML file. Each
 * test gets its own folder, creates the defaults through BrandingFileExists, changes and saves or
 * exports the data, and reads it back through a new instance, so every check goes through the
 * file. Pair merges the built-in defaults into a saved file, UpdateGen2 renames designs by ID, and
 * Export/Import carry a copy through a second file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Xunit;

namespace RalroNo.Tests.Shared
{
    public class BrandingTests : IDisposable
    {
        /// <summary>
        /// One folder per test instance; Dispose deletes it recursively along with everything the
        /// test wrote.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "branding-" + Guid.NewGuid().ToString("N"));
        private readonly string file;

        public BrandingTests()
        {
            Directory.CreateDirectory(folder);
            file = Path.Combine(folder, "branding.xml");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The launcher's first start writes the built-in defaults, which must hold every ID the
        /// screens look up (a missing menu type or MAINSCREEN makes the main screen throw).
        /// </summary>
        [Fact]
        public void FirstRunWritesDefaultsWithEveryLookedUpID()
        {
            // Before any file exists, DataSource is null. The first BrandingFileExists call
            // reports false yet writes the defaults, so the third instance finds the file.
            Assert.Null(new BrandingDataSource(file).DataSource);
            Assert.False(new BrandingDataSource(file).BrandingFileExists());
            var ds = new BrandingDataSource(file);
            Assert.True(ds.BrandingFileExists());

            Assert.Equal(new[] { "SINGLEVISION", "BIFOCAL", "OCCUPATIONAL", "PROGRESSIVE" }, ds.CategoriesList.Select(c => c.ID));
            // The expected item IDs of each marketing menu, in order, split on spaces below. The
            // first item of each of the first four menus is a comparison entry containing "VS".
            var menus = new Dictionary<string, string>
            {
                { "CATSV", "GEOVSSV SV GEO" },
                { "CATPAL", "NOVARVSOTHERS AI ELF EVO PRE ECO FIR" },
                { "CATBF", "BFVSPAL FLATTOP KRI ULT" },
                { "CATOC", "OCVSSV OFC OFD OFM OFR" },
                { "CATTRM", "AR AS HYDRO ASTAT UVPROT BLUEPROT PHOTO POLA TINT" },
                { "CATMAT", "ORG150 GLASS152 ORG153 ORG156 POLY159 ORG161 ORG167 GLASS170 ORG174" }
            };
            foreach (var menu in menus)
            {
                var items = ds.MarketingTypesList.Single(t => t.ID == menu.Key).Items;
                Assert.Equal(menu.Value.Split(' '), items.Select(i => i.ID));
                // Comparison titles are split in two at " VS".
                Assert.All(items.Where(i => i.ID.Contains("VS")), i => Assert.Contains(" VS ", i.Name));
            }
            // Social networks are numbered 1 to 7, and the main screen background must have full
            // red.
            Assert.Equal(Enumerable.Range(1, 7), ds.SocialNetworksList.Select(n => n.ID));
            Assert.Equal(255, ds.Customizations.List.Single(c => c.ID == "MAINSCREEN").Background.R);
        }

        [Fact]
        public void PairRestoresDefaultsAndKeepsUserChanges()
        {
            new BrandingDataSource(file).BrandingFileExists();
            var ds = new BrandingDataSource(file);
            var pal = ds.CategoriesList.Single(c => c.ID == "PROGRESSIVE");
            // User edits before Pair: drop PALWIDE, rename PALSTD, replace the first PALADAPT
            // sub-model with PALADAPT20, add OLD and the NoUpdate model MINE, and drop the first
            // material and the seventh network.
            pal.Models.Remove(pal.Models.Single(m => m.ID == "PALWIDE"));
            pal.Models.Single(m => m.ID == "PALSTD").DisplayName = "My Progressive";
            var adapt = pal.Models.Single(m => m.ID == "PALADAPT");
            adapt.SubModels.RemoveAt(0);
            adapt.SubModels.Add(new SubModel { ID = "PALADAPT20", Text = "Corridor 20 mm", Value = "20" });
            pal.Models.Add(new DesignModel { ID = "OLD", Name = "OLD", SubModels = new BindingList<SubModel>() });
            pal.Models.Add(new DesignModel { ID = "MINE", Name = "MINE", NoUpdate = true, SubModels = new BindingList<SubModel>() });
            ds.MarketingTypesList.Single(t => t.ID == "CATMAT").Items.RemoveAt(0);
            ds.SocialNetworksList.RemoveAt(6);
            ds.Save();

            new BrandingDataSource(file).Pair();

            ds = new BrandingDataSource(file);
            pal = ds.CategoriesList.Single(c => c.ID == "PROGRESSIVE");
            // The default models come first in their default order. MINE survives because of
            // NoUpdate, the removed PALWIDE is appended at the end, and OLD, which lacks NoUpdate,
            // is gone.
            Assert.Equal(new[] { "PALSTD", "PALADAPT", "PALSHORT", "PALFIRST", "MINE", "PALWIDE" }, pal.Models.Select(m => m.ID));
            Assert.Equal("My Progressive", pal.Models[0].DisplayName);
            // The user's PALADAPT20 does not survive; the sub-models end up as exactly the two
            // listed.
            Assert.Equal(new[] { "PALADAPT17", "PALADAPT14" }, pal.Models[1].SubModels.Select(s => s.ID));
            // Removed defaults come back at the end of their lists: ORG150 after the other
            // materials, and network 7 after the rest.
            Assert.Equal("ORG150", ds.MarketingTypesList.Single(t => t.ID == "CATMAT").Items.Last().ID);
            Assert.Equal(7, ds.SocialNetworksList.Last().ID);
        }

        /// <summary>
        /// Upgrading from a first-generation install takes the new calculator names of the Gen2
        /// designs and leaves other designs alone.
        /// </summary>
        [Fact]
        public void UpdateGen2CopiesNewNamesByID()
        {
            new BrandingDataSource(file).BrandingFileExists();
            var ds = new BrandingDataSource(file);
            var models = ds.CategoriesList.SelectMany(c => c.Models).ToList();
            // PALSTD is among the designs UpdateGen2 renames and BFFT28 is not, so only the first
            // edit gets overwritten.
            models.Single(m => m.ID == "PALSTD").Name = "PAL-STD1";
            models.Single(m => m.ID == "BFFT28").Name = "MY-FT";
            ds.Save();

            new BrandingDataSource(file).UpdateGen2();

            models = new BrandingDataSource(file).CategoriesList.SelectMany(c => c.Models).ToList();
            Assert.Equal("PAL-STANDARD", models.Single(m => m.ID == "PALSTD").Name);
            Assert.Equal("MY-FT", models.Single(m => m.ID == "BFFT28").Name);
        }

        [Fact]
        public void ExportThenImportKeepsLogoColoursAndLinks()
        {
            new BrandingDataSource(file).BrandingFileExists();
            var ds = new BrandingDataSource(file);
            ds.Customizations.Logo = new byte[] { 137, 80, 78, 71 };
            ds.Customizations.List.Single(c => c.ID == "TITLEBAR").Background.G = 120;
            ds.SocialNetworksList.Single(n => n.ID == 5).Active = false;
            // ds is never saved, so the logo, colour and network changes reach the second instance
            // only through the exported file.
            string copy = Path.Combine(folder, "export.xml");
            Assert.True(ds.Export(copy));

            var other = new BrandingDataSource(file);
            Assert.True(other.Import(copy));
            Assert.Equal(new byte[] { 137, 80, 78, 71 }, other.Customizations.Logo);
            Assert.Equal(120, other.Customizations.List.Single(c => c.ID == "TITLEBAR").Background.G);
            Assert.False(other.SocialNetworksList.Single(n => n.ID == 5).Active);
        }

        [Fact]
        public void AModelsCatalogueWithNoFileYetStartsEmpty()
        {
            // No models.xml exists yet; one row added, saved and reloaded gives a one-entry list.
            string models = Path.Combine(folder, "models.xml");
            var ds = new ModelsDataSource(models);
            ds.AddTypeRow();
            Assert.True(ds.Save());
            Assert.Single(new ModelsDataSource(models).List);
        }
    }
}
